// Stand-in for the two outside servers IntelligentPlanning talks to, which can't be had here:
// the vendor web service (SOAP 1.1 on /API/Service1.asmx: RegUser, ModifyUser, GetPlanByUID)
// and the draw-results site (/ssc/ and /11x5/ pages of <tr> rows). Its data lives in plain files
// of the folder it is given, re-read on every request:
//   users.txt  ID<TAB>name<TAB>password hash<TAB>mail<TAB>nick   (written by RegUser / ModifyUser)
//   plans.txt  InfoID<TAB>content                                (read by GetPlanByUID)
//   ssc.txt, 11x5.txt  issue<TAB>numbers, oldest first           (read by /ssc/ and /11x5/)
// It answers proxy-form requests too, so the program reaches it through http_proxy.
// Usage: dotnet ServerStub.dll PORT DATA_FOLDER
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

int port = int.Parse(args[0]);
string dataDir = args[1];
Directory.CreateDirectory(dataDir);
var listener = new HttpListener();
listener.Prefixes.Add($"http://*:{port}/");
listener.Start();
Console.WriteLine($"stand-in listening on port {port}, data in {dataDir}");
var gate = new object();

while (true)
{
    HttpListenerContext context = listener.GetContext();
    try
    {
        string body;
        lock (gate) body = Handle(context.Request);
        byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
        if (body == null) context.Response.StatusCode = 404;
        context.Response.ContentType = context.Request.Url.AbsolutePath.EndsWith(".asmx") ? "text/xml; charset=utf-8" : "text/html; charset=utf-8";
        context.Response.OutputStream.Write(bytes);
    }
    catch (Exception ex)
    {
        Console.Error.WriteLine(ex);
        context.Response.StatusCode = 500;
    }
    context.Response.Close();
}

string Handle(HttpListenerRequest request)
{
    string path = request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
    if (path == "/ssc") return DrawPage("ssc.txt", "<strong>");
    if (path == "/11x5") return DrawPage("11x5.txt", "<strong class=\"mo2\">");
    if (path != "/api/service1.asmx" || request.HttpMethod != "POST") return null;
    var doc = new XmlDocument();
    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) doc.LoadXml(reader.ReadToEnd());
    XmlNode call = doc.SelectSingleNode("/*[local-name()='Envelope']/*[local-name()='Body']/*");
    string Arg(string name) => call.SelectSingleNode($"*[local-name()='{name}']")?.InnerText ?? "";
    string result = call.LocalName switch
    {
        "RegUser" => RegUser(Arg("UserName"), Arg("PassWord"), Arg("Email"), Arg("NickName")),
        "ModifyUser" => ModifyUser(Arg("UserID"), Arg("OldPassWord"), Arg("NewPassWord")),
        "GetPlanByUID" => Lines("plans.txt").Where(f => f[0] == Arg("InfoID")).Select(f => f[1]).FirstOrDefault() ?? "",
        _ => null
    };
    if (result == null) return null;
    return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
        + $"<{call.LocalName}Response xmlns=\"http://tempuri.org/\"><{call.LocalName}Result>{SecurityElement.Escape(result)}</{call.LocalName}Result></{call.LocalName}Response>"
        + "</soap:Body></soap:Envelope>";
}

string RegUser(string name, string password, string mail, string nick)
{
    List<string[]> users = Lines("users.txt");
    if (users.Any(u => u[1] == name)) return "N";
    int id = users.Count == 0 ? 1 : users.Max(u => int.Parse(u[0])) + 1;
    File.AppendAllText(Path.Combine(dataDir, "users.txt"), string.Join("\t", id, name, password, mail, nick) + "\n");
    return "注册成功" + id;
}

string ModifyUser(string id, string oldPassword, string newPassword)
{
    List<string[]> users = Lines("users.txt");
    string[] user = users.FirstOrDefault(u => u[0] == id);
    if (user == null || user[2] != oldPassword) return "0";
    user[2] = newPassword;
    File.WriteAllLines(Path.Combine(dataDir, "users.txt"), users.Select(u => string.Join("\t", u)));
    return "<修改密码成功> OK!";
}

string DrawPage(string file, string numbersTag)
{
    var page = new StringBuilder("<html><body><table>");
    foreach (string[] draw in Lines(file))
        page.Append($"<tr><td>{draw[0]}</td><td>{numbersTag}{draw[1]}</strong></td></tr>");
    return page.Append("</table></body></html>").ToString();
}

List<string[]> Lines(string file)
{
    string full = Path.Combine(dataDir, file);
    if (!File.Exists(full)) return new List<string[]>();
    return File.ReadAllLines(full).Where(l => l.Trim() != "").Select(l => l.Split('\t')).ToList();
}
