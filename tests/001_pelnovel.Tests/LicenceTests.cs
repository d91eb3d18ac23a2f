using pelnovel;
using Xunit;

public class LicenceTests
{
    [Fact]
    public void PermissionIsRefusedWithoutAValidKey()
    {
        Security security = Security.GetInstance();
        security.Reset();
        security.SecretProgramNameString = "TEST";
        security.SecretVersionNumberString = "1.0";
        Assert.False(security.ObtainPermission(false));
    }
}
