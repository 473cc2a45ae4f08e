// Usage: <prop> <text>. Prints GetTest(prop) and GetDataList(prop), then speaks the text.
var rex = new GarleRex.GarleRex();
Console.WriteLine(rex.GetTest(args[0]));
rex.GetDataList(args[0]).ForEach(Console.WriteLine);
rex.Speak(args[1]);
