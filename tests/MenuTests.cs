// The stage select, the credits and the top screen's rankings.
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void stage_select_follows_the_arrows_with_labels_comment_cursor_and_saved_scores()
    {
        // HISCORE7 is the score shown for chart 8; 600 below is HISCORE6 + HISCORE7, and 609 adds
        // HISCORE40's 9.
        saved("HISCORE6=100\nHISCORE7=500\nHISCORE40=9\n");
        start("TITLE", "RightArrow", "DownArrow");

        // From chart 1, RightArrow goes to level 2 and DownArrow to its second slot: (2 − 1) × 6 +
        // 2 = 8.
        Assert.Equal(8, gm.bl_pattern);
        Assert.Equal(new[] { "STAGE2-1", "STAGE2-2", "STAGE2-3", "STAGE2-4", "STAGE2-5", "STAGE2-6" },
            Enumerable.Range(1, 6).Select(slot => text("STAGE_X_" + slot)));
        Assert.Equal("← LEVEL 2 →", text("LEVEL"));
        Assert.StartsWith("STAGE1-2の強化版弾幕。", text("Comment"));
        // The cursor sits at y 50 for slot 2.
        Assert.Equal(50, find("pointer").transform.localPosition.y);
        Assert.Equal("HISCORE : 500", text("Hiscore_tex"));
        Assert.Equal("Lv.2 TOTAL : 600", text("Hiscore_LvTotal_tex"));
        Assert.Equal("ALL TOTAL : 609", text("Hiscore_AllTotal_tex"));
        // One "select" for each arrow key.
        Assert.Equal(new[] { "select", "select" }, AudioSource.played);
        // At its start the window goes to the saved position.
        Assert.Equal((0, 0), Window.position());
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void stage_select_wraps_within_a_level_and_across_the_five_levels()
    {
        // From chart 1, UpArrow wraps to slot 6 of level 1.
        start("TITLE", "UpArrow");
        Assert.Equal(6, gm.bl_pattern);
        run("DownArrow");
        Assert.Equal(1, gm.bl_pattern);
        // LeftArrow from level 1 wraps to level 5, slot 1: 4 × 6 + 1 = 25; UpArrow then gives 30
        // and RightArrow wraps back to 6.
        run("LeftArrow");
        Assert.Equal(25, gm.bl_pattern);
        run("UpArrow", "RightArrow");
        Assert.Equal(6, gm.bl_pattern);
        run("LeftArrow");
        Assert.Equal(30, gm.bl_pattern);
        Assert.Equal("STAGE5-6", text("STAGE_X_6"));
    }

    [Fact]
    public void z_starts_the_chosen_stage_with_the_one_gm_and_x_goes_back_to_the_menu()
    {
        // Two RightArrows reach level 3, slot 1: chart 13.
        start("TITLE", "RightArrow", "RightArrow", "Z");
        Assert.Equal("MAIN", Engine.scene);
        Assert.Equal(13, gm.bl_pattern);
        // Loading MAIN leaves exactly one object carrying a GM.
        Assert.Single(Engine.objects, game_object => game_object.GetComponent<GM>() != null);

        start("TITLE", "X");
        Assert.Equal("MENU", Engine.scene);
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void credits_go_back_to_the_menu_with_x()
    {
        // Five frames with no key leave the credits up.
        start("CREDIT", "-*5");
        Assert.Equal("CREDIT", Engine.scene);
        run("X");
        Assert.Equal("MENU", Engine.scene);
    }

    [Fact]
    public void top_screen_ranks_the_first_fifteen_saved_scores()
    {
        saved("SCORE0=120\nSCORE1=90\nSCORE14=5\nSCORE15=1\nEX_SCORE0=7\n");
        start("MENU");

        string[] scores = text("STAGE_rank").Split('\n');
        // Only SCORE0 to SCORE14 are listed, so SCORE15 is dropped, and keys that were never saved
        // read as "0".
        Assert.Equal(15, scores.Length);
        Assert.Equal(new[] { "120", "90", "0" }, scores.Take(3));
        Assert.Equal("5", scores[14]);
        // EX_SCORE0 heads the separate EX list.
        Assert.Equal("7", text("score_ex_rank").Split('\n')[0]);
        Assert.Equal(0, Engine.exceptions);
    }
}
