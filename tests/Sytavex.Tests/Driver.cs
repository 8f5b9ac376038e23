using System.Collections.Generic;
using System.Linq;
using static AlroLia;

/// <summary>
/// Drives the core as the example does: every key slot set each frame, then mainLoop.
/// </summary>
public class Driver {
    public readonly Sytavex Game = new Sytavex();

    public Driver() {
        this.Game.init();
    }

    public void Frame(params int[] held) {
        for (int key = 0; key < 10; key++) {
            this.Game.setKeyState(key, held.Contains(key) ? 1 : 0);
        }
        this.Game.mainLoop();
    }

    public void Frames(int n, params int[] held) {
        for (int i = 0; i < n; i++) {
            this.Frame(held);
        }
    }

    public List<RenderPrimitive> Draws(int texId) {
        return this.Game.primitives.Take(this.Game.primitives_index[0]).Where(p => p.texId == texId).ToList();
    }

    public List<int> Sounds() {
        return this.Game.sound_primitives.Take(this.Game.sound_primitives_index[0]).Select(s => s.sndId).ToList();
    }

    /// <summary>
    /// Waits for the logo, presses A and lets the fade run until play starts.
    /// </summary>
    public void StartPlay() {
        this.Frames(86);
        this.Frame(4);
        this.Frames(47);
    }

    /// <summary>
    /// Play with no enemies and no further stage rows, for tests that place their own objects.
    /// </summary>
    public void StartQuietPlay() {
        this.StartPlay();
        this.Game.clearBuffer(this.Game.enemy_buffer, 0);
        this.Game.stage_index[0] = 200;
    }
}
