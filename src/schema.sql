-- The seven tables behind the model's entity sets (Model.ssdl), for PostgreSQL.

CREATE TABLE IF NOT EXISTS barbers (
  id integer GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
  name text,
  cnic text,
  cellno text,
  register_date timestamp NOT NULL,
  username text,
  password text,
  image_path_name text,
  staffcount integer,
  barber_experience integer,
  curr_loc_longitude text,
  cur_loc_latitude text,
  last_login timestamp,
  total_no_of_logins text,
  total_no_of_services integer,
  homeno text,
  home_town text,
  home_city text,
  home_province text,
  home_country text,
  shopno text,
  shop_town text,
  shop_city text,
  shop_province text,
  shop_country text
);

CREATE TABLE IF NOT EXISTS customers (
  id integer GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
  name text,
  cnic text,
  cellno text,
  homeno text,
  town text,
  city text,
  province text,
  country text,
  username text,
  password text,
  register_date timestamp NOT NULL,
  last_login timestamp,
  total_no_of_logins integer,
  curr_loc_latitude text,
  curr_loc_longitude text
);

CREATE TABLE IF NOT EXISTS barberservices (
  id integer GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
  barber_id integer NOT NULL,
  service_name text,
  service_rate integer NOT NULL,
  service_type text
);

CREATE TABLE IF NOT EXISTS jobs (
  id integer GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
  service_id integer NOT NULL,
  customer_id integer NOT NULL,
  status text,
  type_of_appointment text,
  date_time timestamp NOT NULL,
  curr_loc_longitude text,
  curr_loc_lattitude text,
  job_address text,
  barber_id integer NOT NULL
);

CREATE TABLE IF NOT EXISTS ratings (
  id integer GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
  c1 integer NOT NULL,
  c2 integer NOT NULL,
  c3 integer NOT NULL,
  c4 integer NOT NULL,
  c5 integer NOT NULL
);

CREATE TABLE IF NOT EXISTS pictures (
  id integer GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
  image bytea
);

CREATE TABLE IF NOT EXISTS pingjobs (
  id integer GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
  status text,
  customer_id integer NOT NULL,
  typeofservice text,
  time text,
  date text,
  location_longitude text,
  location_latitude text,
  rate integer,
  barber_id integer NOT NULL,
  customeraddress text,
  typeofappointment text
);
