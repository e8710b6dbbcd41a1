// Host example: starts the game on the engine's stand-in and plays typed commands, one a line.
using System;

host.start();
string line;
while ((line = Console.ReadLine()) != null && host.run(line)) {
}
