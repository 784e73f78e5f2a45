#:project ../src/BuildAndRun.wp8.csproj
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
Check("load missing", !File.result && File.fileText == "");

Console.SetIn(new StringReader("Cancel\n"));
bool clicked = true;
MessageDialog.ShowMessage("Quit?", "Game", true, ref clicked);
Check("message cancel", !clicked);

Console.WriteLine($"{passed} passed, {failed} failed");
return failed;
