// Stands in for a game: loads built terrain content the way a game's ContentManager does.
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using TerrImporter;

string path = Path.GetFullPath(args[0]);
var content = new ContentManager(new GameServiceContainer(), Path.GetDirectoryName(path));
MyTerrain terrain = content.Load<MyTerrain>(Path.GetFileName(path));
Console.WriteLine(new string(terrain.mchLabel));
Console.WriteLine(terrain.miSize);
Console.WriteLine(string.Join(" ", terrain.mByteHeightMap.Take(16)));
