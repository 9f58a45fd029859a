// The scrolling background, the HUD and the run; and the enemy taking the player's shots.
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : Play
{
    /// <summary>
    /// All copies of layer number, the active and the inactive ones alike.
    /// </summary>
    static GameObject[] layer(int number) => Engine.objects.Where(game_object => game_object.name == "back_next" + number + "(Clone)").ToArray();

    [Fact]
    public void the_background_spawns_three_layers_that_scroll_and_remove_themselves()
    {
        start("MAIN");
        // Each layer starts as a pair.
        Assert.Equal(new[] { 2, 2, 2 }, new[] { layer(1).Length, layer(2).Length, layer(3).Length });
        run("-*100");
        // After 100 frames layer 1's second copy has moved from (−140, 350) by one unit per frame
        // on each axis, and layer 3 by two.
        Assert.Equal(new Vector3(-140 + 100, 350 - 100, 0), layer(1)[1].transform.position);
        Assert.Equal(new Vector3(-140 + 200, 350 - 200, 0), layer(3)[1].transform.position);

        run("-*269");
        // After 370 frames in all, layer 3 has spawned its second pair.
        Assert.Equal(4, layer(3).Length);
        run("-*200");
        // Each layer spawned again at its period; the first pair of the fastest has gone after 540 frames.
        Assert.Equal(new[] { 4, 4, 4 }, new[] { layer(1).Length, layer(2).Length, layer(3).Length });
    }

    [Fact]
    public void the_hud_shows_bombs_stage_label_and_title()
    {
        start("MAIN");
        // The default three bombs are drawn as three stars.
        Assert.Equal("BOMB   ★★★", text("bomb_NUM"));
        Assert.Equal("1-1", text("STAGE_ap"));
        // No stage-clear text at the start.
        Assert.Null(text("STAGE_CLEAR"));
        Assert.Equal("千里の道も一歩より...頑張れ!", text("TEXT_syougou"));
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void hud_texts_at_their_band_edges()
    {
        start("MAIN");
        gm.char_bomb = 6;
        Engine.Frame();
        // Six bombs show six stars, but seven or zero show none.
        Assert.Equal("BOMB   ★★★★★★", text("bomb_NUM"));
        gm.char_bomb = 7;
        Engine.Frame();
        Assert.Equal("BOMB   ", text("bomb_NUM"));
        gm.char_bomb = 0;
        gm.bl_pattern = 12;
        Engine.Frame();
        Assert.Equal("BOMB   ", text("bomb_NUM"));
        // The label comes from bl_pattern: 12 is level (12 − 1) / 6 + 1 = 2, slot (12 − 1) % 6 + 1
        // = 6.
        Assert.Equal("2-6", text("STAGE_ap"));

        gm.stage = 11;
        Engine.Frame();
        // Stage 11 shows this message, and it is gone once gm.count is 180.
        Assert.Equal("10ステージ突破!!", text("STAGE_CLEAR"));
        gm.count = 180;
        Engine.Frame();
        Assert.Null(text("STAGE_CLEAR"));
        gm.stage = 100;
        Engine.Frame();
        // Stages 100 and 101 each show their own title.
        Assert.Equal("実質完全制覇でしょ(笑)", text("TEXT_syougou"));
        gm.stage = 101;
        Engine.Frame();
        Assert.Equal("神の領域", text("TEXT_syougou"));

        // The EX count is read when the title starts.
        Scenes.start("MAIN");
        gm.char_bomb = 2;
        gm.stage = 101;
        Engine.Frame();
        // At the same stage 101 this differs from the title at 564.
        Assert.Equal("祝完全制覇、祝人間卒業", text("TEXT_syougou"));
    }

    [Fact]
    public void a_run_counts_frames_and_goes_to_the_next_stage_when_the_enemy_is_beaten()
    {
        start("MAIN", "-*9");
        // Start's frame plus nine more makes count 10.
        Assert.Equal((1, 10, 10000), (gm.stage, gm.count, gm.enemyHP));
        gm.enemyHP = 0;
        Engine.Frame();
        // An enemyHP of 0 moves to stage 2, resetting count to 1 and enemyHP to 10000.
        Assert.Equal((2, 1, 10000, 0), (gm.stage, gm.count, gm.enemyHP, gm.result_flag));
        // The label still follows bl_pattern, not gm.stage.
        Assert.Equal("1-1", text("STAGE_ap"));
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void the_run_ends_after_stage_100_and_the_timers_run_out()
    {
        start("MAIN");
        gm.stage = 100;
        // HP below zero also counts as beaten; past stage 100 result_flag becomes 1 and the stage
        // stays at 101.
        gm.enemyHP = -5;
        Engine.Frame();
        Assert.Equal((101, 1), (gm.stage, gm.result_flag));
        Engine.Frame();
        Assert.Equal(101, gm.stage);

        gm.char_muteki_cnt = 1;
        gm.char_sleep = 1;
        run("-*59");
        // Both counters step by one per frame from 1.
        Assert.Equal((60, 60), (gm.char_muteki_cnt, gm.char_sleep));
        run("-*1");
        // char_sleep goes back to 0 on the frame after it reaches 60, and char_muteki_cnt on the
        // one after 120.
        Assert.Equal((61, 0), (gm.char_muteki_cnt, gm.char_sleep));
        run("-*59");
        Assert.Equal(120, gm.char_muteki_cnt);
        run("-*1");
        Assert.Equal(0, gm.char_muteki_cnt);
    }

    [Fact]
    public void the_players_shots_beat_the_enemy_and_the_run_goes_on_at_stage_2()
    {
        // One fan: its middle shot hits.
        start("MAIN", "Z*10", "-*40");
        // The fan has hit once for 10 of enemyHP's 10000.
        Assert.Equal(10000 - 10, gm.enemyHP);

        gm.enemyHP = 100;
        while (gm.stage == 1 && gm.count < 400) Engine.Frame(KeyCode.Z);
        Assert.Equal(2, gm.stage);
        Assert.Equal(1, gm.count);
        // A shot already under way may land after the reset to 10000, so one hit of 10 is allowed.
        Assert.InRange(gm.enemyHP, 10000 - 10, 10000);
        Assert.Equal(0, Engine.exceptions);
    }
}
