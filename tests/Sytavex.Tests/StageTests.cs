/*
 * Checks squid movement, ink firing, stage rows and the freeing of slots by running frames through
 * the Driver. It then reads ika_data, the buffers and the frame's texture and sound requests. Key
 * 5 fires ink, keys 0 to 3 move the squid, and stage rows advance with stage_index.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class StageTests {
    [Fact]
    public void ArrowsMoveTheSquidWithinTheScreenAndBFiresInk() {
        var d = new Driver();
        d.StartPlay();
        // With key 5 held, the first frame fires at once with sound 0, and after that one shot
        // comes every 4 frames. Over those 8 frames the leading ink moves 64 pixels, which is 8
        // per frame.
        d.Frame(5);
        Assert.Equal(0, d.Sounds().Single());
        int inkX = d.Draws(1).Single().x;
        var shots = new List<int>();
        for (int i = 0; i < 8; i++) {
            d.Frame(5);
            shots.Add(d.Sounds().Count(s => s == 0));
        }
        Assert.Equal(new[] { 0, 0, 0, 1, 0, 0, 0, 1 }, shots);
        Assert.Equal(inkX + 64, d.Draws(1).Max(p => p.x));
        // Keys 3 and 1 move the squid 3 pixels per frame each, here to (19, 107). Held for 120
        // frames they stop it at (288, 208), and keys 2 and 0 stop it at (0, 0).
        d.Frame(3, 1);
        Assert.Equal((19, 107), (d.Draws(0).Single().x, d.Draws(0).Single().y));
        d.Frames(120, 3, 1);
        Assert.Equal(new[] { 288, 208 }, d.Game.ika_data.Take(2));
        d.Frames(120, 2, 0);
        Assert.Equal(new[] { 0, 0 }, d.Game.ika_data.Take(2));
    }

    [Fact]
    public void StageRowsBringInEveryKindThatMovesAnimatesAndFires() {
        var d = new Driver();
        d.StartPlay();
        // The first row's texture-5 enemy enters at x 320 and moves 3 pixels left per frame.
        d.Frame();
        Assert.Equal(320, d.Draws(5).Single().x);
        d.Frame();
        Assert.Equal(317, d.Draws(5).Single().x);
        var seen = new HashSet<int>();
        int shotX = 0;
        bool shotMoved = false;
        List<(int, int)> terrain = null;
        while (d.Game.stage_index[0] < 70) {
            d.Frame();
            // Texture 15 must not appear while stage_index is at most 34. Its first frame draws
            // two pieces: one at y 0 with ty 0 and one at y 224 with ty 16.
            if (d.Game.stage_index[0] <= 34) {
                Assert.Empty(d.Draws(15));
            }
            foreach (var p in d.Game.primitives.Take(d.Game.primitives_index[0])) {
                seen.Add(p.texId);
            }
            if (terrain == null && d.Draws(15).Count > 0) {
                terrain = d.Draws(15).Select(p => (p.y, p.ty)).OrderBy(t => t).ToList();
            }
            var shots = d.Draws(12);
            shotMoved |= shots.Count > 0 && shotX != 0 && shots[0].x != shotX;
            shotX = shots.Count > 0 ? shots[0].x : 0;
        }
        // Every listed texture must have been seen by stage 70, and the first texture-12 sprite
        // must have changed x between two frames.
        Assert.Subset(seen, new HashSet<int> { 5, 6, 7, 8, 9, 10, 11, 12, 15, 16 });
        Assert.True(shotMoved);
        Assert.Equal(new[] { (0, 0), (224, 16) }, terrain);
    }

    [Fact]
    public void ObjectsFreeTheirSlotsOffScreenAndExplosionsWhenDone() {
        var d = new Driver();
        d.StartQuietPlay();
        var game = d.Game;
        // Ink at x 312, a shot with x speed -512, a 128-wide enemy at x -120, an enemy at x 2 and
        // an explosion are all placed together.
        game.ika_tama_buffer[0][0] = 312;
        game.ika_tama_buffer[0][1] = 10;
        game.ika_tama_buffer[0][2] = 1;
        game.setEnemyTamaParam(2, 2, -512, 0);
        game.setEnemyParam(game.enemy_buffer[0], -120, 0, 128, 16, 100);
        game.setEnemyParam(game.enemy_buffer[1], 2, 0, 48, 32, 8);
        game.setExplosion(100, 100);
        d.Frame();
        // After one frame only the ink is freed. Within 10 more frames the shot and both enemies
        // are gone, while the explosion stays drawn until the 12th frame frees it.
        Assert.Equal(0, game.ika_tama_buffer[0][2]);
        Assert.Equal(1, game.enemy_tama_buffer[0][2]);
        Assert.Equal(new[] { 100, 8 }, new[] { game.enemy_buffer[0][2], game.enemy_buffer[1][2] });
        d.Frames(10);
        Assert.Equal(0, game.enemy_tama_buffer[0][2]);
        Assert.Equal(0, game.enemy_buffer[0][2]);
        Assert.Equal(0, game.enemy_buffer[1][2]);
        Assert.Equal(1, game.explosion_buffer[0][2]);
        Assert.Single(d.Draws(14));
        d.Frame();
        Assert.Equal(0, game.explosion_buffer[0][2]);
    }
}
