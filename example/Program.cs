// Stands in for the renderer, the host program that draws and plays the core's requests: it
// drives the core one frame per line of standard input and prints each frame's requests as text.
// A line lists the key slots held in that frame, as numbers separated by spaces.
using System;
using System.Linq;

var game = new AlroLia.Sytavex();
game.init();
int frame = 0;
string line;
while ((line = Console.ReadLine()) != null) {
    var held = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
    for (int key = 0; key < 10; key++) {
        game.setKeyState(key, held.Contains(key) ? 1 : 0);
    }
    game.mainLoop();
    Console.WriteLine($"frame {frame++}");
    for (int i = 0; i < game.primitives_index[0]; i++) {
        var p = game.primitives[i];
        Console.WriteLine($"draw {p.texId} {p.x} {p.y} {p.w} {p.h} {p.tx} {p.ty} {p.tw} {p.th}");
    }
    for (int i = 0; i < game.sound_primitives_index[0]; i++) {
        Console.WriteLine($"sound {game.sound_primitives[i].sndId}");
    }
}
