// The host's part that Unity's scene files and prefabs play: builds each scene of the game in code,
// in its plainest form, with the objects, fields and look-ups that the scripts need. Objects have no
// art, and audio clips are blank placeholders named like their fields.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static readonly string[] names = { "MENU", "TITLE", "CREDIT", "MAIN" };

    static readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

    // The assets: made once, kept across scenes.
    static readonly GameObject lz_enemy_1 = laser<bullet_lz_B1>("lz_enemy_1");
    static readonly GameObject lz_enemy_2 = laser<bullet_lz_B2>("lz_enemy_2");
    static readonly GameObject lz_enemy_3 = laser<bullet_lz_W_2>("lz_enemy_3");
    static readonly GameObject sub_lz_2 = laser<bullet_lz_W_3>("sub_lz_2");
    static readonly GameObject lz_enemy_line_1 = warning_line_1();
    static readonly GameObject lz_enemy_line_2 = warning_line_2();

    // Opens the game window and builds the first scene, as the player does at start.
    public static void start(string scene)
    {
        Engine.Reset();
        Window.open(100, 100);
        Engine.build_scene = build;
        Engine.LoadScene(scene);
    }

    static void build(string scene)
    {
        // The scene's GM; the one kept from an earlier scene removes it.
        var manager = new GameObject("GM").AddComponent<GM>();
        manager.lz_W = lz_enemy_line_1;
        manager.lz_W_1 = lz_enemy_line_2;
        if (scene == "MENU") build_menu();
        if (scene == "TITLE") build_title();
        if (scene == "CREDIT") new GameObject("CREDIT").AddComponent<CREDIT>();
        if (scene == "MAIN") build_main();
    }

    // STEP is KEY[+KEY...][*FRAMES] or -*FRAMES, with the key names as KeyCode spells them.
    public static bool parse(string step, out KeyCode[] keys, out int frames)
    {
        keys = null;
        frames = 1;
        string[] parts = step.Split('*');
        if (parts.Length > 2 || parts.Length == 2 && (!int.TryParse(parts[1], out frames) || frames < 1)) return false;
        if (parts[0] == "-")
        {
            keys = new KeyCode[0];
            return true;
        }
        string[] key_names = parts[0].Split('+');
        if (!key_names.All(key => Enum.GetNames(typeof(KeyCode)).Contains(key))) return false;
        keys = key_names.Select(Enum.Parse<KeyCode>).ToArray();
        return true;
    }

    // Holds the keys for their frames, then one frame with no key so that the next step presses afresh.
    public static void play(string step)
    {
        if (!parse(step, out KeyCode[] keys, out int frames)) throw new ArgumentException("unreadable step: " + step);
        for (int i = 0; i < frames; i++) Engine.Frame(keys);
        if (keys.Length > 0) Engine.Frame();
    }

    // The active objects made from prefabs: shots, bullets, lasers, warning lines, background layers.
    public static IEnumerable<GameObject> on_field() =>
        Engine.objects.Where(game_object => game_object.activeSelf && game_object.name.EndsWith("(Clone)"));

    // Pooled shots and lasers in play; the scene's look-up objects are left out.
    public static int enemy_bullets() => on_field().Count(game_object => game_object.tag == "enemy_bullet");

    // STAGE_rank.cs: "TOPのrankingで使用".
    static void build_menu()
    {
        text("STAGE_rank").gameObject.AddComponent<STAGE_rank>();
        text("score_ex_rank").gameObject.AddComponent<score_ex_rank>();
    }

    static void build_title()
    {
        var title_object = new GameObject("Title");
        title_object.AddComponent<AudioSource>();
        var title = title_object.AddComponent<Title>();
        title.select = clip("select");
        title.STAGE_X_1 = text("STAGE_X_1");
        title.STAGE_X_2 = text("STAGE_X_2");
        title.STAGE_X_3 = text("STAGE_X_3");
        title.STAGE_X_4 = text("STAGE_X_4");
        title.STAGE_X_5 = text("STAGE_X_5");
        title.STAGE_X_6 = text("STAGE_X_6");
        title.LEVEL = text("LEVEL");
        title.Comment = text("Comment");
        title.Hiscore_tex = text("Hiscore_tex");
        title.Hiscore_LvTotal_tex = text("Hiscore_LvTotal_tex");
        title.Hiscore_AllTotal_tex = text("Hiscore_AllTotal_tex");
        title.pointer = new GameObject("pointer");
    }

    static void build_main()
    {
        var ship = body("char", new Vector2(395, 150), 3);
        var char_bullet = Engine.Prefab("char_bullet");
        char_bullet.tag = "char_bullet";
        char_bullet.AddComponent<Collider2D>().radius = 4;
        ship.AddComponent<char_move>();
        ship.AddComponent<blshoot_char>().ch_bullet = char_bullet;
        ship.AddComponent<atarihantei>().damaged = clip("damaged");

        var enemy = body("enemy", new Vector2(395, 550), 40).AddComponent<blshoot_enemy>();
        enemy.bullet_enemy_1 = bullet("bullet_enemy_1");
        enemy.bullet_enemy_2 = bullet("bullet_enemy_2");
        enemy.bullet_enemy_3 = bullet("bullet_enemy_3");
        enemy.bullet_enemy_4 = bullet("bullet_enemy_4");
        enemy.bullet_enemy_5 = bullet("bullet_enemy_5");
        enemy.bullet_enemy_6 = bullet("bullet_enemy_6");
        enemy.bullet_enemy_7 = bullet("bullet_enemy_7");
        enemy.bullet_enemy_8 = bullet("bullet_enemy_8");
        enemy.bullet_enemy_9 = bullet("bullet_enemy_9");
        enemy.bullet_enemy_10 = bullet("bullet_enemy_10");
        enemy.bullet_enemy_11 = bullet("bullet_enemy_11");
        enemy.bullet_enemy_12 = bullet("bullet_enemy_12");
        enemy.bullet_enemy_12_1 = bullet("bullet_enemy_12_1");
        enemy.bullet_enemy_12_2 = bullet("bullet_enemy_12_2");
        enemy.bullet_enemy_13 = bullet("bullet_enemy_13");
        enemy.bullet_enemy_14 = bullet("bullet_enemy_14");
        enemy.bullet_enemy_15 = bullet("bullet_enemy_15");
        enemy.bullet_enemy_16 = bullet("bullet_enemy_16");
        // bullet_e_0_1.cs plays this bullet's own clip when it bounces (chart 27).
        enemy.bullet_enemy_16.AddComponent<AudioSource>().clip = clip("clip");
        enemy.bullet_enemy_17 = bullet("bullet_enemy_17");
        enemy.lz_enemy_1 = lz_enemy_1;
        enemy.lz_enemy_2 = lz_enemy_2;
        enemy.lz_enemy_3 = lz_enemy_3;
        enemy.lz_enemy_line_1 = lz_enemy_line_1;
        enemy.lz_enemy_line_2 = lz_enemy_line_2;
        enemy.lz_charge = clip("lz_charge");
        enemy.lz_shoot = clip("lz_shoot");
        enemy.bl_shoot = clip("bl_shoot");

        // The objects that bullets look up by name, outside the field so that they hit nothing.
        foreach (var name in new[] { "b4_0", "b4_4", "b1_0", "b1_2", "b5_1_1", "b5_4_1", "b5_5_1", "bl_laz_Y_sub" })
        {
            var look_up = new GameObject(name) { tag = "enemy_bullet" };
            look_up.transform.position = new Vector2(-1000, -1000);
            look_up.AddComponent<Collider2D>().radius = 5;
        }

        var scroll = new GameObject("back").AddComponent<back>();
        scroll.back_next1 = Engine.Prefab("back_next1");
        scroll.back_next1.AddComponent<back_move>();
        scroll.back_next2 = Engine.Prefab("back_next2");
        scroll.back_next2.AddComponent<back_move2>();
        scroll.back_next3 = Engine.Prefab("back_next3");
        scroll.back_next3.AddComponent<back_move3>();

        text("bomb_NUM").gameObject.AddComponent<bomb_NUM>();
        var stage_text = text("STAGE_ap");
        stage_text.gameObject.AddComponent<STAGE_ap>().stage_tex = stage_text;
        text("STAGE_CLEAR").gameObject.AddComponent<STAGE_CLEAR>();
        text("TEXT_syougou").gameObject.AddComponent<TEXT_syougou>();
    }

    static GameObject body(string name, Vector2 position, float radius)
    {
        var game_object = new GameObject(name);
        game_object.transform.position = position;
        game_object.AddComponent<Rigidbody2D>();
        game_object.AddComponent<AudioSource>();
        game_object.AddComponent<Collider2D>().radius = radius;
        return game_object;
    }

    // The pools add the scripts.
    static GameObject bullet(string name)
    {
        var prefab = Engine.Prefab(name);
        prefab.tag = "enemy_bullet";
        prefab.AddComponent<Collider2D>().radius = 5;
        return prefab;
    }

    static GameObject laser<T>(string name) where T : MonoBehaviour, new()
    {
        var prefab = bullet(name);
        prefab.AddComponent<AudioSource>();
        var script = prefab.AddComponent<T>();
        // Each of the laser's clip fields, by its name.
        foreach (var field in typeof(T).GetFields().Where(field => field.FieldType == typeof(AudioClip)))
        {
            field.SetValue(script, clip(field.Name));
        }
        return prefab;
    }

    // A warning line has no hit box (Title.cs: leave the line before its laser's hit box appears).
    static GameObject warning_line_1()
    {
        var prefab = Engine.Prefab("lz_enemy_line_1");
        prefab.AddComponent<AudioSource>();
        var line = prefab.AddComponent<bullet_lz_W>();
        line.lz_main_1 = lz_enemy_1;
        line.sub_lz_1 = lz_enemy_3;
        line.lz_charge = clip("lz_charge");
        return prefab;
    }

    static GameObject warning_line_2()
    {
        var prefab = Engine.Prefab("lz_enemy_line_2");
        prefab.AddComponent<AudioSource>();
        var line = prefab.AddComponent<bullet_lz_W_1>();
        line.sub_lz_2 = sub_lz_2;
        line.lz_charge = clip("lz_charge");
        return prefab;
    }

    static Text text(string name) => new GameObject(name).AddComponent<Text>();

    static AudioClip clip(string name)
    {
        if (!clips.TryGetValue(name, out var placeholder)) clips[name] = placeholder = new AudioClip { name = name };
        return placeholder;
    }
}
