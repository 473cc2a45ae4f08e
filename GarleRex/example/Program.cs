// Usage: <prop> <text>. Prints GetTest(prop), GetDataList(prop) and GetAsyncDataList(prop), then speaks the text.
var rex = new GarleRex.GarleRex();
Console.WriteLine(rex.GetTest(args[0]));
rex.GetDataList(args[0]).ForEach(Console.WriteLine);
(await rex.GetAsyncDataList(args[0])).ForEach(Console.WriteLine);
rex.Speak(args[1]);
