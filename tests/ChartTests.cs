// The 30 bullet charts, and the window effects of chart 12.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ChartTests : Play
{
    /// <summary>
    /// Counts the field's objects named after a prefab plus "(Clone)", the suffix Instantiate gives
    /// each copy, so the prefab itself is not counted.
    /// </summary>
    static int live(string name) => Scenes.on_field().Count(game_object => game_object.name == name + "(Clone)");

    // Within the 30 units of a graze.
    static bool near_ship(Vector3 at)
    {
        float dx = at.x - gm.char_position.x, dy = at.y - gm.char_position.y;
        // Squared distances are compared, so no square root is needed: 900 is 30 squared, and dx =
        // 18, dy = 24 gives 324 + 576 = 900, exactly on the edge and still a graze.
        return dx * dx + dy * dy <= 900;
    }

    static void run_to(int count)
    {
        while (gm.count < count) Engine.Frame();
    }

    [Fact]
    public void every_chart_fires_after_its_warm_up_without_an_exception()
    {
        for (int chart = 1; chart <= 30; chart++)
        {
            // Each chart gets a fresh MAIN; bl_pattern is set after start's first frame, while
            // gm.count is still far below 180.
            start("MAIN");
            gm.bl_pattern = chart;
            int warm_up = 0, firing = 0;
            while (gm.count < 330)
            {
                Engine.Frame();
                // Frames before count 180 feed warm_up and the rest up to 330 feed firing, each
                // keeping its largest bullet count seen.
                if (gm.count < 180) warm_up = Math.Max(warm_up, Scenes.enemy_bullets());
                else firing = Math.Max(firing, Scenes.enemy_bullets());
            }
            Assert.True(warm_up == 0 && firing > 0, $"chart {chart}: {warm_up} bullets in the warm-up, at most {firing} after it");
            // Checked inside the loop, so the test stops at the first chart whose frames raised an
            // exception.
            Assert.Equal(0, Engine.exceptions);
        }
    }

    [Fact]
    public void a_chart_changes_when_the_enemy_hp_crosses_a_band()
    {
        start("MAIN");
        run_to(201);
        // At frame 201 the default chart has put out a volley of 5 bullets.
        Assert.Equal(5, Scenes.enemy_bullets());

        start("MAIN");
        gm.enemyHP = 1500;
        run_to(201);
        // enemyHP 1500 selects another chart, whose volley at the same frame adds 3 × 12, so 41
        // bullets are live.
        Assert.Equal(5 + 3 * 12, Scenes.enemy_bullets());
    }

    [Fact]
    public void warning_lines_fire_their_lasers_and_shots_fire_sub_bullets()
    {
        start("MAIN");
        gm.bl_pattern = 11;
        run_to(181);
        // Chart 11 by frame 181: two lz_enemy_2 on the field; by 250 one warning line; by 275 the
        // line is gone and one laser stands in its place, with both the charge and the shoot
        // sounds played.
        Assert.Equal(2, live("lz_enemy_2"));
        run_to(250);
        Assert.Equal(1, live("lz_enemy_line_1"));
        run_to(275);
        Assert.Equal(0, live("lz_enemy_line_1"));
        Assert.Equal(1, live("lz_enemy_1"));
        Assert.Contains("lz_charge", AudioSource.played);
        Assert.Contains("lz_shoot", AudioSource.played);

        start("MAIN");
        gm.bl_pattern = 13;
        run_to(241);
        // Chart 13's shots have put out at least one b1_2 sub-bullet by frame 241.
        Assert.True(live("b1_2") > 0);
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void chart_16s_star_spreads_out_from_the_enemy()
    {
        start("MAIN");
        gm.bl_pattern = 16;
        run_to(260);
        var star = Scenes.on_field().Where(game_object => game_object.name == "bullet_enemy_7(Clone)").ToArray();
        // The star is 80 bullet_enemy_7 copies; the asserts need at least one more than 100 below
        // y 550 and one more than 100 left of x 395.
        Assert.Equal(80, star.Length);
        Assert.Contains(star, bullet => bullet.transform.position.y < 550 - 100);
        Assert.Contains(star, bullet => bullet.transform.position.x < 395 - 100);
    }

    [Fact]
    public void a_bomb_during_chart_25s_bursts_clears_the_carriers_without_releasing_one_twice()
    {
        start("MAIN");
        gm.bl_pattern = 25;
        run_to(260);
        Assert.True(live("bullet_enemy_10") > 0);
        // One frame of X, the bomb, while the carriers are out.
        run("X");
        Assert.Equal(0, Scenes.enemy_bullets());
        // A carrier released twice would make the pool throw InvalidOperationException, which
        // shows up in this count.
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void bullets_passing_near_the_ship_count_a_graze()
    {
        start("MAIN");
        gm.bl_pattern = 26;
        gm.enemyHP = 3000;
        run_to(330);
        // With enemyHP 3000, chart 26 brings nothing near the ship by frame 330 but some bullet by
        // 400.
        Assert.Equal(0, gm.graze);
        run_to(400);
        Assert.True(gm.graze > 0);

        // Chart 21's bullets leave trails of pieces that stay a while. A bullet or piece counts
        // its graze once, and none when it times out or a hit clears it near the ship.
        start("MAIN");
        // The same run each time, one that takes bullets and pieces of every kind past the ship.
        UnityEngine.Random.InitState(3);
        gm.bl_pattern = 21;
        gm.enemyHP = 2000;
        // The enemy bullets within graze range after the previous frame.
        var near = new HashSet<GameObject>();
        while (gm.count < 1500)
        {
            int graze = gm.graze;
            Engine.Frame();
            var now = Scenes.on_field().Where(bullet => bullet.tag == "enemy_bullet" && near_ship(bullet.transform.position)).ToHashSet();
            // The graze gained in one frame may not exceed the bullets that have just come near:
            // with 3 near now, 2 of them near last frame, it may rise by 1 at most, and a bullet
            // that left the field in this frame is in no set.
            Assert.True(gm.graze - graze <= now.Count(bullet => !near.Contains(bullet)), $"count {gm.count}: graze {graze} -> {gm.graze}");
            near = now;
        }
    }

    [Fact]
    public void chart_12_keeps_the_window_borderless_at_the_saved_position_and_shakes_it_around_it()
    {
        start("MAIN");
        gm.bl_pattern = 12;
        gm.winpos_x_saved = 300;
        gm.winpos_y_saved = 200;
        // Out of the aimed bullets' way, so that no invincibility clears the warning line.
        run("LeftArrow*150");
        Assert.True(Window.borderless());
        // After 150 frames of holding left the window is borderless and still at the saved (300,
        // 200).
        Assert.Equal((300, 200), Window.position());

        var seen = new HashSet<(int x, int y)>();
        // Window positions are gathered each frame up to count 718.
        while (gm.count < 718)
        {
            Engine.Frame();
            seen.Add(Window.position());
        }
        Assert.Contains(seen, at => at.x > 300);
        Assert.Contains(seen, at => at.x < 300);
        // The shake goes both left and right of 300, but never more than 20 pixels from the saved
        // point on either axis.
        Assert.All(seen, at => Assert.True(Math.Abs(at.x - 300) <= 20 && Math.Abs(at.y - 200) <= 20));
        Assert.Contains("crash_p", AudioSource.played);
        Assert.Equal(0, Engine.exceptions);
    }
}
