// Starts the game at the main menu, then takes the host's commands, one a line, until the input ends.
Host.Start();
string line;
while ((line = System.Console.ReadLine()) != null)
    Host.Command(line);
