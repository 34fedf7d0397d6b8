using System; using System.Diagnostics;
class T { static void Main(){ Console.WriteLine(Process.GetCurrentProcess().ProcessName); foreach (var p in Process.GetProcesses()) if (p.ProcessName.Contains("sleep")||p.ProcessName.Contains("foo")) Console.WriteLine(p.ProcessName+" "+p.Id); } }
