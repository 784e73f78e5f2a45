/*
 * Tests the file, dialog and network helpers as a top-level script, printing each failure and
 * returning the failure count as the exit code; network checks use a local listener that answers
 * one request.
 */
#:project ../src/BuildAndRun.wp8.csproj
using System.Net;
using BuildAndRun.wp8;
using File = BuildAndRun.wp8.File;

int passed = 0, failed = 0;
void Check(string name, bool ok)
{
    if (ok) passed++;
    else { failed++; Console.WriteLine("FAIL " + name); }
}

string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
File.SaveFile(dir, "a.txt", "héllo");
File.LoadFile(dir, "a.txt");
Check("save and load", File.result && File.fileText == "héllo");
File.LoadFile(dir, "none.txt");
// Loading a missing file must clear fileText rather than keep héllo.
Check("load missing", !File.result && File.fileText == "");

// The stub dialog reads this line, so OKCancel must report Cancel.
Console.SetIn(new StringReader("Cancel"));
bool clicked = true;
MessageDialog.ShowMessage("Quit?", "Game", true, ref clicked);
Check("message cancel", !clicked);

string url = "http://127.0.0.1:18765/";
var listener = new HttpListener();
listener.Prefixes.Add(url);
listener.Start();
Task.Run(() =>
{
    var context = listener.GetContext();
    context.Response.StatusCode = 404;
    context.Request.InputStream.CopyTo(context.Response.OutputStream);
    context.Response.Close();
});
var state = new RequestState { request = (HttpWebRequest)WebRequest.Create(url), sendBytes = "hi"u8.ToArray() };
new Net().Send(5000, ref state);
// A 404 must still deliver its status and the echoed body.
Check("net 404 echo", SpinWait.SpinUntil(() => state.finish, 10000) && state.status == 404 && state.text == "hi");
// The listener already served its one request, so this one gets no reply and must time out.
var late = new RequestState { request = (HttpWebRequest)WebRequest.Create(url) };
new Net().Send(200, ref late);
Check("net timeout", SpinWait.SpinUntil(() => late.finish, 10000) && late.timeout && late.error != null);

Console.WriteLine($"{passed} passed, {failed} failed");
return failed;
