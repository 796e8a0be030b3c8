// The start: registers the six scenes, opens the main menu and plays the commands typed on standard
// input, one a line, until it ends. NO_AD_LOADED=1 tries the game with no ad loaded.
using System;
using UnityEngine;
using UnityEngine.Advertisements;

Scenes.Register();
Advertisement.noAdLoaded = Environment.GetEnvironmentVariable("NO_AD_LOADED") == "1";
Host.LoadScene("MainMenu_2");
Host.Frame();
string line;
while ((line = Console.ReadLine()) != null)
{
    Commands.Run(line);
}
