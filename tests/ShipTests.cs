// Moving the ship, shooting, the bomb and being hit.
using System.Linq;
using UnityEngine;
using Xunit;

public class ShipTests : Play
{
    static readonly Vector2 start_point = new Vector2(395, 150);

    // An enemy bullet reaching the ship, then leaving it.
    static void hit()
    {
        // A 5-radius enemy_bullet put on the ship: the first frame makes them overlap, and the
        // second, once it is destroyed, lets them part.
        var shot = new GameObject("shot") { tag = "enemy_bullet" };
        shot.AddComponent<Collider2D>().radius = 5;
        shot.transform.position = find("char").transform.position;
        Engine.Frame();
        Object.Destroy(shot);
        Engine.Frame();
    }

    /// <summary>
    /// Engine.objects also holds the inactive shots kept by the pool.
    /// </summary>
    static GameObject[] shots() => Engine.objects.Where(game_object => game_object.tag == "char_bullet").ToArray();

    [Fact]
    public void arrows_move_the_ship_and_publish_its_position()
    {
        start("MAIN", "RightArrow*30");
        // 238 units a second, divided by 60 per frame: 30 frames move 119 units.
        Assert.Equal(395 + 238f / 60 * 30, gm.char_position.x, 3);
        run("DownArrow*30");
        Assert.Equal(150 - 238f / 60 * 30, gm.char_position.y, 3);
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void shift_halves_diagonals_divide_and_opposite_keys_cancel()
    {
        start("MAIN", "LeftShift+RightArrow*30");
        // Shift halves the speed to 119, so 30 frames move 59.5.
        Assert.Equal(395 + 119f / 60 * 30, gm.char_position.x, 3);
        run("LeftArrow+RightArrow+UpArrow+DownArrow*30");
        Assert.Equal(395 + 119f / 60 * 30, gm.char_position.x, 3);
        Assert.Equal(150, gm.char_position.y, 3);
        run("LeftArrow+UpArrow*30");
        // A diagonal divides each axis by 1.414: 238 / 1.414 / 60 × 30 is about 84.2 units.
        Assert.Equal(395 + 119f / 60 * 30 - 238f / 1.414f / 60 * 30, gm.char_position.x, 3);
        Assert.Equal(150 + 238f / 1.414f / 60 * 30, gm.char_position.y, 3);
    }

    [Fact]
    public void z_fires_a_fan_of_five_every_ten_frames_and_the_shots_go_back_to_the_pool()
    {
        start("MAIN", "Z*10");
        // Five shots 7° apart around 90°.
        Assert.Equal(new[] { 76f, 83f, 90f, 97f, 104f }, shots().Select(shot => shot.transform.eulerAngles.z));
        run("Z*10");
        Assert.Equal(10, shots().Count(shot => shot.activeSelf));

        run("-*60");
        Assert.DoesNotContain(shots(), shot => shot.activeSelf);
        run("LeftShift+Z*10");
        // The second fan reuses the ten pooled shots instead of making more; with shift the spread
        // narrows to 4°.
        Assert.Equal(10, shots().Length);
        Assert.Equal(new[] { 82f, 86f, 90f, 94f, 98f }, shots().Where(shot => shot.activeSelf).Select(shot => shot.transform.eulerAngles.z).OrderBy(z => z));
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void x_spends_one_bomb_per_invincibility_which_clears_the_enemy_bullets()
    {
        start("MAIN", "-*200");
        Assert.True(Scenes.enemy_bullets() > 0);
        run("X*100");
        // Holding X for 100 frames spends only one of the three bombs.
        Assert.Equal(2, gm.char_bomb);
        Assert.Equal(0, Scenes.enemy_bullets());
        run("X*30");
        // Within 30 more frames the first bomb's invincibility ends and the held X spends another.
        Assert.Equal(1, gm.char_bomb);
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void a_hit_costs_two_bombs_and_escape_gives_up_clearing_the_enemy_bullets()
    {
        start("MAIN");
        hit();
        // The hit takes two of the three bombs and no life.
        Assert.Equal(1, gm.char_bomb);
        Assert.Equal(1, gm.char_num);
        Assert.True(gm.char_muteki_cnt > 0);

        run("-*200");
        Assert.True(Scenes.enemy_bullets() > 0);
        run("Escape");
        // Escape sets result_flag 2 and clears the enemy bullets.
        Assert.Equal(2, gm.result_flag);
        Assert.Equal(0, Scenes.enemy_bullets());
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void hits_take_bombs_then_a_life_then_the_game_with_the_ship_held_meanwhile()
    {
        start("MAIN");
        hit();
        // The second hit falls in the first hit's invincibility.
        hit();
        // Invincible: no cost.
        Assert.Equal(1, gm.char_bomb);

        run("-*120");
        hit();
        // With one bomb a hit cannot take two, so a life goes, the bombs become 4, and the ship is
        // held at its start point while char_sleep runs.
        Assert.Equal(0, gm.char_num);
        Assert.Equal(4, gm.char_bomb);
        Assert.True(gm.char_sleep > 0);
        run("RightArrow*20");
        Assert.Equal(start_point, gm.char_position);

        run("-*120");
        gm.char_bomb = 1;
        hit();
        hit();
        // With no life left and one bomb, these two hits end the game with result_flag 2.
        Assert.Equal(2, gm.result_flag);
        // Of all the hits since the start, exactly one played "damaged".
        Assert.Equal(new[] { "damaged" }, AudioSource.played.Where(name => name == "damaged"));
        run("LeftArrow*20");
        Assert.Equal(start_point, gm.char_position);
    }
}
