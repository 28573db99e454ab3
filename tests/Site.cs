using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// Runs ./start.sh on a port of its own and drives its pages over HTTP as a browser does.
public class Site : IDisposable {
    readonly Process server;
    readonly HttpClient http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:18080/") };

    public Site() {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "start.sh"))) {
            root = Path.GetDirectoryName(root.TrimEnd('/'))!;
        }
        var start = new ProcessStartInfo(Path.Combine(root, "start.sh"));
        start.Environment["PORT"] = "18080";
        server = Process.Start(start)!;
        for (var until = DateTime.Now.AddMinutes(5); ; Thread.Sleep(1000)) {
            try {
                Get("TypeSet.aspx");
                return;
            }
            catch (Exception) when (DateTime.Now < until && !server.HasExited) {
            }
        }
    }

    public void Dispose() => server.Kill(true);

    public string Get(string url) => http.GetStringAsync(url).Result;

    // Posts the page's form back to url: its hidden fields, then the given controls by ID (or "__" fields by name).
    public string Post(string url, string page, params (string Name, string Value)[] fields) {
        var form = Regex.Matches(page, "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        foreach (var (name, value) in fields) {
            form[name.StartsWith("__") ? name : "ctl00$Main$" + name] = value;
        }
        return http.PostAsync(url, new FormUrlEncodedContent(form)).Result.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
    }

    public static string NewName() => "t" + Guid.NewGuid().ToString("N")[..10];

    // Adds a type in MailType.aspx and returns its ID as TypeSet.aspx lists it.
    public int AddType(string name) {
        Assert.Contains("添加成功", Post("MailType.aspx", Get("MailType.aspx"), ("tbxTypeName", name), ("Button1", "保存")));
        return TypeId(name);
    }

    public int TypeId(string name) {
        var row = Regex.Match(Get("TypeSet.aspx?txtPage=9999"), "TypeInfo.aspx\\?Type=(\\d+)'>" + name + "<");
        Assert.True(row.Success, name + " is not listed");
        return int.Parse(row.Groups[1].Value);
    }

    // Adds a mailbox in MailSet.aspx and returns its ID as TypeInfo.aspx lists it.
    public int AddMailbox(int type, string name) {
        Assert.Contains("添加成功", Post("MailSet.aspx", Get("MailSet.aspx"), ("tbxUserName", name), ("tbxUserMail", name + "@example.com"), ("Type", type.ToString()), ("Button1", "保存")));
        return int.Parse(Regex.Match(Get("TypeInfo.aspx?Type=" + type), name + "<.*?MailSet.aspx\\?ID=(\\d+)").Groups[1].Value);
    }
}
