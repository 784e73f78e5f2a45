/*
 * Requests the URL in args[1], polls until finished, saves the body or error under args[0], then
 * reloads it and shows it with the status.
 */
#:project ../src/BuildAndRun.wp8.csproj
using System.Net;
using BuildAndRun.wp8;
using File = BuildAndRun.wp8.File;

var state = new RequestState { request = (HttpWebRequest)WebRequest.Create(args[1]) };
new Net().Send(10000, ref state);
while (!state.finish) Thread.Sleep(50);
File.SaveFile(args[0], "response.txt", state.text ?? state.error);
File.LoadFile(args[0], "response.txt");
MessageDialog.ShowMessage(state.status + "\n" + File.fileText);
