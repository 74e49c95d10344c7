/*
 * Checks, through their asserts, how ArgsHelper turns "Name=value" start arguments into out
 * values: each value trimmed, the text after the first equals sign kept whole, a later valid
 * occurrence replacing an earlier one, and absent names giving empty strings or Guid.Empty.
 */
using System;
using Welvorio.Utilities.Common.Text;
using Xunit;

/// <summary>
/// The start arguments as Program.cs reads them through ArgsHelper.
/// </summary>
public class UtilitiesTests
{
    [Fact]
    public void ConnectionCode_ReadsKeyAndSecret_LastWins()
    {
        string key, connection;
        // Each name appears twice, so the asserts below can tell the last value from the first;
        // the second Secret's value holds equals signs of its own, and they stay in the result.
        ArgsHelper.ParseConnectionCode(new[] { "Cipherkey=first", "Secret=Server=a", "Cipherkey= second ", "Secret= Server=127.0.0.1;Database=Dealer " }, out key, out connection);

        Assert.Equal("second", key);
        Assert.Equal("Server=127.0.0.1;Database=Dealer", connection);
    }

    [Fact]
    public void ConnectionCode_MissingOrShortSecret_GivesEmptyOrValueWithoutThrowing()
    {
        string key, connection;
        // A null argument array is accepted, and both outputs come back as empty strings, not
        // null.
        ArgsHelper.ParseConnectionCode(null, out key, out connection);
        Assert.Equal(string.Empty, key);
        Assert.Equal(string.Empty, connection);

        // With no Cipherkey argument the key stays empty, while a one-character secret is still
        // returned as it stands.
        ArgsHelper.ParseConnectionCode(new[] { "Secret=x" }, out key, out connection);
        Assert.Equal(string.Empty, key);
        Assert.Equal("x", connection);
    }

    [Fact]
    public void Credentials_ParsesAllValues()
    {
        var clientId = Guid.NewGuid();
        var tenantId = Guid.NewGuid();
        int accountNo;
        string username, password;
        Guid parsedClientId, parsedTenantId;

        // Values with spaces around them, as " 3971" and " bob ", are read trimmed; the Guids are
        // passed in their default string form.
        ArgsHelper.ParseCredentials(new[] { "AccountNo= 3971", "Username= bob ", "Password=pw", "ClientId=" + clientId, "AdTenantId=" + tenantId }, out accountNo, out username, out password, out parsedClientId, out parsedTenantId);

        Assert.Equal(3971, accountNo);
        Assert.Equal("bob", username);
        Assert.Equal("pw", password);
        Assert.Equal(clientId, parsedClientId);
        Assert.Equal(tenantId, parsedTenantId);
    }

    [Fact]
    public void Credentials_MalformedValues()
    {
        var clientId = Guid.NewGuid();
        int accountNo;
        string username, password;
        Guid parsedClientId, parsedTenantId;

        // A bad account number or Guid keeps the earlier good one (the last valid value wins).
        ArgsHelper.ParseCredentials(new[] { "AccountNo=12", "AccountNo=twelve", "ClientId=" + clientId, "ClientId=not-a-guid", "AdTenantId=" }, out accountNo, out username, out password, out parsedClientId, out parsedTenantId);

        Assert.Equal(12, accountNo);
        Assert.Equal(string.Empty, username);
        Assert.Equal(string.Empty, password);
        Assert.Equal(clientId, parsedClientId);
        Assert.Equal(Guid.Empty, parsedTenantId);
    }

    [Fact]
    public void DebuggerMode_MissingOrMalformedSwitch_DoesNotLaunch()
    {
        ArgsHelper.ParseDebuggerMode(null);
        // The test has no asserts: it passes as long as none of these calls throws, whether the
        // value is empty, "yes" or "false".
        ArgsHelper.ParseDebuggerMode(new[] { "DbgMode=", "DbgMode=yes", "DbgMode=false" });
    }
}
