// Starts the game: loads the menu, then passes the player's input, a line each, until the input
// ends or the game quits.
using UnityEngine;

Host.Load(0);
string line;
while (!Engine.quit && (line = System.Console.ReadLine()) != null) Host.Do(line);
