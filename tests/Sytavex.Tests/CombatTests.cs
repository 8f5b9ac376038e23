/*
 * Checks combat by running frames through the Driver, which sets every key slot and calls mainLoop
 * once per frame, and then reading that frame's draw and sound requests. Each test starts play,
 * places enemies, enemy shots or ink straight into the buffers, and then asserts on ika_data,
 * ika_score and slot kinds. A slot's index 2 holds its kind, and 0 marks the slot free. Each test
 * builds its own Driver, so no state carries over between tests.
 */
using System.Linq;
using Xunit;

public class CombatTests {
    [Fact]
    public void InkDestroysAnEnemyWhoseShrimpScoreWhenTaken() {
        var d = new Driver();
        d.StartQuietPlay();
        // This places an enemy of kind 3 at (120, 100) and sets index 4 to 100 before any frame
        // runs.
        d.Game.setEnemyParam(d.Game.enemy_buffer[0], 120, 100, 48, 32, 3);
        d.Game.enemy_buffer[0][4] = 100;
        int frames = 0;
        // Key 5 is held until the slot's kind drops to 0. The frames counter goes on into the
        // second loop, so that loop stops once the shared count passes 90.
        while (d.Game.enemy_buffer[0][2] != 0 && frames++ < 30) {
            d.Frame(5);
        }
        // The frame that frees the enemy requests sound 1. On the next frame there is one
        // texture-14 sprite and six texture-2 sprites.
        Assert.Contains(1, d.Sounds());
        d.Frame();
        Assert.Single(d.Draws(14));
        Assert.Equal(6, d.Draws(2).Count);
        int score = 0;
        // This waits for ika_score to leave 0. The frame that raises it also requests sound 2.
        while (score == 0 && frames++ < 90) {
            d.Frame();
            score = d.Game.ika_score[0];
        }
        Assert.True(score > 0);
        Assert.Contains(2, d.Sounds());
    }

    [Fact]
    public void AnEnemyOrEnemyShotKillsTheSquidWhichReturnsAfter90Frames() {
        foreach (bool byShot in new[] { false, true }) {
            var d = new Driver();
            d.StartQuietPlay();
            // Because 101 is odd, the later 50 shows that the score is halved with integer
            // division: 101 / 2 = 50.
            d.Game.ika_score[0] = 101;
            if (byShot) {
                d.Game.setEnemyTamaParam(40, 120, 0, 0);
            } else {
                d.Game.setEnemyParam(d.Game.enemy_buffer[0], 20, 100, 32, 48, 6);
            }
            d.Frame();
            Assert.Equal(50, d.Game.ika_score[0]);
            // After one frame, ika_data[2] reads 3. Both buffers are then cleared so that nothing
            // can hit the squid again during the wait.
            Assert.Equal(3, d.Game.ika_data[2]);
            d.Game.clearBuffer(d.Game.enemy_buffer, 0);
            d.Game.clearBuffer(d.Game.enemy_tama_buffer, 0);
            // Over the next 90 frames, texture 0 is drawn in some frames and not in others, and
            // ika_data[2] stays 3. One more frame brings it back to 0.
            var shown = Enumerable.Range(0, 90).Select(_ => { d.Frame(); return d.Draws(0).Count; }).ToList();
            Assert.Contains(0, shown);
            Assert.Contains(1, shown);
            Assert.Equal(3, d.Game.ika_data[2]);
            d.Frame();
            Assert.Equal(0, d.Game.ika_data[2]);
        }
    }

    [Fact]
    public void BeatingTheBossRunsTheEventToTheResultScreenAndBackToTheTitle() {
        var d = new Driver();
        d.StartPlay();
        // This runs frames until texture 13 first appears, and by then stage_index has reached
        // 111.
        while (d.Draws(13).Count == 0) {
            d.Frame();
        }
        Assert.Equal(111, d.Game.stage_index[0]);
        bool exploded = false, shrimp = false, stopped = false;
        for (int frames = 0; frames < 3000 && d.Game.game_state[0] == 1; frames++) {
            // The target is the y of the first slot of kind 50 plus 14, or 88 if no slot has that
            // kind. Key 1 is held while y < target - 3 and key 0 while y > target + 3. Otherwise
            // key 5 fires.
            int[] boss = d.Game.enemy_buffer.FirstOrDefault(b => b[2] == 50);
            int target = (boss != null ? boss[1] + 30 : 104) - 16;
            int y = d.Game.ika_data[1];
            d.Frame(5, y < target - 3 ? 1 : y > target + 3 ? 0 : 5);
            // Texture 14 and texture 2 are only looked for while event_counter[1] is 1. Sound 5 is
            // looked for in every frame.
            if (d.Game.event_counter[1] == 1) {
                exploded |= d.Draws(14).Count > 0;
                shrimp |= d.Draws(2).Count > 0;
            }
            stopped |= d.Sounds().Contains(5);
        }
        // Play ends in state 2. Forty-eight frames later the five score digits are drawn, and key
        // 4 then returns the game to state 0.
        Assert.Equal(2, d.Game.game_state[0]);
        Assert.True(exploded && shrimp && stopped);
        d.Frames(48);
        Assert.Equal(5, d.Draws(4).Count);
        d.Frame(4);
        Assert.Equal(0, d.Game.game_state[0]);
    }

    [Fact]
    public void TheBossAndTheRockAreHitOnlyWhereTheyAreDrawn() {
        var d = new Driver();
        d.StartQuietPlay();
        // Running stage row 110 directly fills slot 0 with the boss. Setting stage_index to 200
        // afterwards stops any further rows.
        d.Game.stage_index[0] = 110;
        d.Game.updateStageLoop(0);
        d.Game.stage_index[0] = 200;
        int[] boss = d.Game.enemy_buffer[0];
        (boss[0], boss[1], boss[4]) = (100, 60, 1);
        (d.Game.ika_data[0], d.Game.ika_data[1]) = (214, 100);
        d.Frame();
        // The drawn boss ends at x 212 (x + w). A squid at x 214 is untouched, but at x 150 it is
        // hit and ika_data[2] reads 3.
        Assert.Equal(212, d.Draws(13).Single().x + d.Draws(13).Single().w);
        Assert.Equal(0, d.Game.ika_data[2]);
        d.Game.ika_data[0] = 150;
        d.Frame();
        Assert.Equal(3, d.Game.ika_data[2]);

        d = new Driver();
        d.StartQuietPlay();
        d.Game.stage_index[0] = 60;
        d.Game.updateStageLoop(0);
        d.Game.stage_index[0] = 200;
        d.Game.clearBuffer(d.Game.enemy_buffer, 1);
        d.Game.enemy_buffer[0][0] = 200;
        (d.Game.ika_tama_buffer[0][0], d.Game.ika_tama_buffer[0][1], d.Game.ika_tama_buffer[0][2]) = (200, 224, 1);
        d.Frame();
        Assert.Equal(224, d.Draws(16).Single().y + d.Draws(16).Single().h);
        Assert.Equal(102, d.Game.enemy_buffer[0][2]);
    }

    [Fact]
    public void AnEnemyWithToughnessLeftSurvivesAHit() {
        var d = new Driver();
        d.StartQuietPlay();
        d.Game.setEnemyParam(d.Game.enemy_buffer[0], 100, 100, 64, 48, 4);
        // Index 5 counts down on a hit. The first ink takes it from 1 to 0 and is freed, with no
        // kill and no sound 1. The second ink frees the enemy and requests sound 1.
        d.Game.enemy_buffer[0][5] = 1;
        d.Game.ika_tama_buffer[0][0] = 100;
        d.Game.ika_tama_buffer[0][1] = 110;
        d.Game.ika_tama_buffer[0][2] = 1;
        d.Frame();
        Assert.Equal((4, 0, 0), (d.Game.enemy_buffer[0][2], d.Game.enemy_buffer[0][5], d.Game.ika_tama_buffer[0][2]));
        Assert.DoesNotContain(1, d.Sounds());
        d.Game.ika_tama_buffer[0][2] = 1;
        d.Frame();
        Assert.Equal(0, d.Game.enemy_buffer[0][2]);
        Assert.Contains(1, d.Sounds());
    }

    [Fact]
    public void TheSquidIsKilledAtMostOnceInAFrame() {
        var d = new Driver();
        d.StartQuietPlay();
        // Two enemies and a shot all overlap the squid in the same frame. The score still goes
        // from 100 to 50, not 25, while three sound-1 requests are made.
        d.Game.ika_score[0] = 100;
        d.Game.setEnemyParam(d.Game.enemy_buffer[0], 20, 100, 32, 48, 6);
        d.Game.setEnemyParam(d.Game.enemy_buffer[1], 20, 100, 32, 48, 7);
        d.Game.setEnemyTamaParam(40, 120, 0, 0);
        d.Frame();
        Assert.Equal(50, d.Game.ika_score[0]);
        Assert.Equal(3, d.Sounds().Count(s => s == 1));
    }
}
