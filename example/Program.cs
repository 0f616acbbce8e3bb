// Starts the game at the main menu and reads one command a line from standard input until the input
// ends or the game quits. The first argument names the PlayerPrefs file.
using System;

Host host = new Host(args.Length > 0 ? args[0] : "playerprefs.txt");
string line;
while ((line = Console.ReadLine()) != null && host.Do(line)) {
}
