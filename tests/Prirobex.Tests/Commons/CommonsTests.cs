/*
 * Covers two parts of the commons layer. JsonUtil is tested on a model with required members,
 * using partial, null and truncated JSON. AddPrirobexConfig is tested on binding configuration
 * sections to their options classes.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Prirobex.Business.Models;
using Prirobex.Commons.Config;
using Prirobex.Commons.Extensions;
using Prirobex.Commons.Util;

namespace Prirobex.Tests.Commons;

public class CommonsTests
{
    [Fact]
    public void JsonUtilReadsModelsWhoseRequiredMembersAreMissing()
    {
        // Only ICalUrl is given, yet deserialization succeeds although the model's other required
        // members are missing.
        var criteria = JsonUtil.Deserialize<MyScheduleCriteria>("{\"ICalUrl\":\"u\"}");

        Assert.Equal("u", criteria!.ICalUrl);
        // JSON null gives null, while truncated JSON throws a System.Text.Json exception.
        Assert.Null(JsonUtil.Deserialize<MyScheduleCriteria>("null"));
        Assert.ThrowsAny<System.Text.Json.JsonException>(() => JsonUtil.Deserialize<MyScheduleCriteria>("{"));
    }

    [Fact]
    public void ConfigSectionsBindToTheirOptions()
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["BackendApi:BaseUrl"] = "http://127.0.0.1:1/",
            ["MobileAuth:BaseUrl"] = "http://127.0.0.1:2/",
            ["Adfs:ClientId"] = "client",
        }).Build();
        var services = new ServiceCollection().AddPrirobexConfig(configuration).BuildServiceProvider();

        Assert.Equal("http://127.0.0.1:1/", services.GetRequiredService<IOptions<BackendApiConfig>>().Value.BaseUrl);
        Assert.Equal("http://127.0.0.1:2/", services.GetRequiredService<IOptions<MobileAuthConfig>>().Value.BaseUrl);
        Assert.Equal("client", services.GetRequiredService<IOptions<AdfsConfig>>().Value.ClientId);
        // Keys absent from the configuration leave their option properties null.
        Assert.Null(services.GetRequiredService<IOptions<AdfsConfig>>().Value.Hostname);
    }
}
