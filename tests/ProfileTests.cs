using Xunit;

namespace HereCut_Cloud_App.Tests
{
    [Collection("service")]
    public class ProfileTests
    {
        [Fact]
        public void ServiceAnswersHello()
        {
            Assert.Equal("Hello World!", Service.Get<string>("/Hello"));
        }
    }
}
