/*
 * Checks the core's game states, its request-list limits, its record types and its buffer and
 * drawing helpers, each on a fresh Driver or Sytavex. Game_state 0, 1 and 2 are the title, play
 * and the result screen. Key 4 starts play and leaves the result screen, and key 8 leaves play.
 * Some tests call helpers such as drawInt, drawBlindLoop and allocBuffer directly, without
 * mainLoop, and then read the requests those helpers add.
 */
using System.Linq;
using Xunit;
using static AlroLia;

public class CoreTests {
    [Fact]
    public void TitleFadesIntoPlayWithItsTunes() {
        var d = new Driver();
        // The first title frame draws textures 20 and 17 and requests sound 3. The next 84 frames
        // request no sounds.
        d.Frame();
        Assert.Single(d.Draws(20));
        Assert.Single(d.Draws(17));
        Assert.Equal(new[] { 3 }, d.Sounds());
        d.Frames(84);
        Assert.Empty(d.Sounds());
        // Key 4 requests sound 2 and sets blind_effect to {1, 1}. Play begins, with sound 4, 47
        // frames after the press.
        d.Frame(4);
        Assert.Equal(new[] { 2 }, d.Sounds());
        Assert.Equal(new[] { 1, 1 }, d.Game.blind_effect);
        d.Frames(46);
        Assert.Equal(0, d.Game.game_state[0]);
        d.Frame();
        Assert.Equal(1, d.Game.game_state[0]);
        Assert.Equal(new[] { 4 }, d.Sounds());
    }

    [Fact]
    public void ResultScreenShowsTheScoreAndTakesAKeyAfterItsFade() {
        var d = new Driver();
        // Starting in state 2 with blind_effect at {1, 3} puts the test partway through the fade.
        d.Game.game_state[0] = 2;
        d.Game.ika_score[0] = 1234;
        d.Game.blind_effect[0] = 1;
        d.Game.blind_effect[1] = 3;
        d.Frame(4);
        // The score 1234 is padded to the five digits 0, 1, 2, 3 and 4, drawn at x 120 to 184 in
        // 16-pixel steps, with tx equal to the digit times 16.
        Assert.Equal(new[] { (120, 0), (136, 16), (152, 32), (168, 48), (184, 64) },
            d.Draws(4).Select(p => (p.x, p.tx)).OrderBy(p => p.x));
        // The second press still leaves state 2, and only the third returns to the title.
        d.Frame(4);
        Assert.Equal(2, d.Game.game_state[0]);
        d.Frame(4);
        Assert.Equal(0, d.Game.game_state[0]);
    }

    [Fact]
    public void LDuringPlayReturnsToTheTitle() {
        var d = new Driver();
        d.StartPlay();
        d.Frames(10);
        // Key 8 leaves play at once, and the next frame draws the title's texture 17.
        d.Frame(8);
        Assert.Equal(0, d.Game.game_state[0]);
        d.Frame();
        Assert.Single(d.Draws(17));
    }

    [Fact]
    public void RequestListsStopAt256InAFrame() {
        var d = new Driver();
        d.StartQuietPlay();
        // After every enemy slot is filled at x 300, primitives_index stops at 256. After 300
        // setSE calls, the sound list also stops at 256.
        foreach (int[] slot in d.Game.enemy_buffer) {
            d.Game.setEnemyParam(slot, 300, 0, 32, 32, 1);
        }
        d.Frame();
        Assert.Equal(256, d.Game.primitives_index[0]);
        for (int i = 0; i < 300; i++) {
            d.Game.setSE(1);
        }
        Assert.Equal(256, d.Game.sound_primitives_index[0]);
    }

    [Fact]
    public void RenderPrimitiveIsARecordOverAllNineFields() {
        // Each field in turn is raised to 10, so every field takes part in equality, hashing and
        // ordering, and the larger value sorts after the smaller.
        var fields = new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        RenderPrimitive Make(int[] f) => new RenderPrimitive(f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[8]);
        var a = Make(fields);
        var same = Make(fields);
        Assert.True(a.Equals(same));
        Assert.True(a.Equals((object)same, LanguagePrimitivesComparer()));
        Assert.Equal(a.GetHashCode(), same.GetHashCode());
        Assert.Equal(0, a.CompareTo(same));
        Assert.Equal(0, ((System.Collections.IStructuralComparable)a).CompareTo(same, null));
        for (int k = 0; k < 9; k++) {
            var more = (int[])fields.Clone();
            more[k] = 10;
            var b = Make(more);
            Assert.False(a.Equals(b));
            Assert.False(a.Equals((object)b, LanguagePrimitivesComparer()));
            Assert.NotEqual(a.GetHashCode(), b.GetHashCode());
            Assert.Equal(-1, a.CompareTo(b));
            Assert.Equal(1, b.CompareTo(a));
            Assert.Equal(-1, ((System.Collections.IStructuralComparable)a).CompareTo(b, null));
            Assert.Equal(1, ((System.Collections.IStructuralComparable)b).CompareTo(a, null));
        }
        // A null record is not equal to any record and sorts before it.
        Assert.False(a.Equals((RenderPrimitive)null));
        Assert.Equal(1, a.CompareTo((RenderPrimitive)null));
    }

    [Fact]
    public void SoundPrimitiveIsARecordOverItsId() {
        var a = new SoundPrimitive(2);
        Assert.True(a.Equals(new SoundPrimitive(2)));
        Assert.Equal(a.GetHashCode(), new SoundPrimitive(2).GetHashCode());
        Assert.False(a.Equals(new SoundPrimitive(3)));
        Assert.Equal(-1, a.CompareTo(new SoundPrimitive(3)));
        Assert.Equal(1, a.CompareTo((SoundPrimitive)null));
    }

    private static System.Collections.IEqualityComparer LanguagePrimitivesComparer() {
        return Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer;
    }

    [Fact]
    public void BufferRules() {
        var game = new Driver().Game;
        // The buffer has 4 slots of 8 zeros, and index 2 marks a slot as used.
        int[][] buf = make_array_2(4, 8, 0);
        buf[0][2] = 1;
        buf[2][2] = 5;
        // allocBuffer returns the first slot whose index 2 is 0, which is 1 here. Once all four
        // slots are used, it returns -1.
        Assert.Equal(1, game.allocBuffer(buf, 0));
        int[] index = Enumerable.Repeat(7, 5).ToArray();
        // bufferToIndexLoop writes the numbers of the used slots in order and then a -1.
        game.bufferToIndexLoop(buf, index, 0, 0);
        Assert.Equal(new[] { 0, 2, -1 }, index.Take(3));
        buf[1][2] = 1;
        buf[3][2] = 1;
        Assert.Equal(-1, game.allocBuffer(buf, 0));
        game.clearBuffer(buf, 0);
        Assert.All(buf, slot => Assert.All(slot, v => Assert.Equal(0, v)));
    }

    [Fact]
    public void DrawIntPadsWithLeadingZeros() {
        var d = new Driver();
        // The value 42 over 5 digits becomes 00042, and each glyph's tx / 16 gives its digit.
        d.Game.drawInt(4, 10, 10, 42, 5);
        Assert.Equal(new[] { 0, 0, 0, 4, 2 },
            d.Draws(4).OrderBy(p => p.x).Select(p => p.tx / 16));
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(24, 120)]
    [InlineData(48, 240)]
    public void BlindCoversTheScreenInProportion(int count, int rowsCovered) {
        var d = new Driver();
        d.Game.blind_effect[1] = count;
        // Each blind count covers 5 rows: 0 covers none, 24 covers 120 and 48 covers all 240.
        // Every rectangle spans the full 320-pixel width.
        d.Game.drawBlindLoop(0);
        var rects = d.Draws(20);
        Assert.All(rects, r => Assert.Equal((0, 320), (r.x, r.w)));
        Assert.Equal(rowsCovered, Enumerable.Range(0, 240).Count(y => rects.Any(r => r.y <= y && y < r.y + r.h)));
    }
}
