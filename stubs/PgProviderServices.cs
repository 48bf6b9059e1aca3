// Stand-in: a small Entity Framework 6 provider for PostgreSQL, since NuGet serves none that loads here.
// It knows only the store types of this service's model (PgProviderManifest.xml) and the command trees
// that the service's calls produce: a select from a table, a filtered and limited select, an insert that
// returns the identity key, an update and a delete. Every value goes to the database as a parameter, and
// Npgsql does the real work.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Xml;
using Npgsql;

namespace HereCut_Cloud_App.Stubs
{
    public class PgProviderServices : DbProviderServices
    {
        public static readonly PgProviderServices Instance = new PgProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The manifest token is the fixed string "15" whatever the connection holds, whereas a
            // full PostgreSQL provider derives it from the connected server's version.
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new PgProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            NpgsqlCommand command = new NpgsqlCommand();
            foreach (KeyValuePair<string, TypeUsage> parameter in commandTree.Parameters)
            {
                command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            }
            command.CommandText = new PgSqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    public class PgProviderManifest : DbXmlEnabledProviderManifest
    {
        public PgProviderManifest()
            : base(XmlReader.Create(typeof(PgProviderManifest).Assembly.GetManifestResourceStream("PgProviderManifest.xml")))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            PrimitiveTypeKind kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            // Picks the first store type of the matching primitive kind and ignores facets such as
            // length or precision, unlike a full provider, which chooses the store type by those
            // facets.
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every information request, the store schema definition and mapping included, throws
            // here, where a full provider returns those documents.
            throw new NotSupportedException(informationType);
        }
    }

    /// <summary>
    /// Writes PostgreSQL for the few command tree shapes named at the top of this file.
    /// </summary>
    public class PgSqlGenerator
    {
        private readonly NpgsqlCommand command;

        public PgSqlGenerator(NpgsqlCommand command)
        {
            this.command = command;
        }

        public string Generate(DbCommandTree tree)
        {
            if (tree is DbQueryCommandTree query)
            {
                return Sql(query.Query);
            }
            DbModificationCommandTree change = (DbModificationCommandTree)tree;
            string table = Sql(change.Target.Expression) + " AS " + Name(change.Target.VariableName);
            if (tree is DbInsertCommandTree insert)
            {
                IEnumerable<DbSetClause> sets = insert.SetClauses.Cast<DbSetClause>();
                return "INSERT INTO " + table + " (" + string.Join(", ", sets.Select(s => Column(s.Property)))
                    + ") VALUES (" + string.Join(", ", sets.Select(s => Sql(s.Value))) + ")" + Returning(insert.Returning);
            }
            if (tree is DbUpdateCommandTree update)
            {
                return "UPDATE " + table + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(s => Column(s.Property) + " = " + Sql(s.Value)))
                    + " WHERE " + Sql(update.Predicate) + Returning(update.Returning);
            }
            return "DELETE FROM " + table + " WHERE " + Sql(((DbDeleteCommandTree)tree).Predicate);
        }

        private string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Columns(returning);
        }

        private string Columns(DbExpression row)
        {
            return string.Join(", ", ((DbNewInstanceExpression)row).Arguments.Select(Sql));
        }

        private string From(DbExpressionBinding input)
        {
            return " FROM " + Sql(input.Expression) + " AS " + Name(input.VariableName);
        }

        private string Sql(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression scan:
                    return Name(scan.Target.Table ?? scan.Target.Name);
                case DbProjectExpression project:
                    return "SELECT " + Columns(project.Projection) + From(project.Input);
                case DbFilterExpression filter:
                    return "(SELECT *" + From(filter.Input) + " WHERE " + Sql(filter.Predicate) + ")";
                case DbLimitExpression limit:
                    return "(SELECT * FROM " + Sql(limit.Argument) + " AS " + Name("Limit") + " LIMIT " + Sql(limit.Limit) + ")";
                case DbPropertyExpression property:
                    return Sql(property.Instance) + "." + Column(property);
                case DbVariableReferenceExpression variable:
                    return Name(variable.VariableName);
                case DbComparisonExpression comparison when e.ExpressionKind == DbExpressionKind.Equals:
                    return "(" + Sql(comparison.Left) + " = " + Sql(comparison.Right) + ")";
                case DbAndExpression and:
                    return "(" + Sql(and.Left) + " AND " + Sql(and.Right) + ")";
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbConstantExpression constant:
                    string name = "c" + command.Parameters.Count;
                    command.Parameters.Add(new NpgsqlParameter(name, constant.Value));
                    return "@" + name;
                case DbNullExpression _:
                    return "NULL";
            }
            // Any expression kind not handled above throws, comparisons other than Equals
            // included, so only the command shapes this service sends translate; a full provider's
            // generator covers far more.
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        private static string Column(DbExpression property)
        {
            return Name(((DbPropertyExpression)property).Property.Name);
        }

        private static string Name(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
