using System;

// The game's start: opens level 0 and reads the player's commands from standard input.
Player.Open();
Player.Run(Console.In);
