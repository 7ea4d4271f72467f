// Stand-in for the battle scene file (build index 1): one small map, built in code. It holds what
// Unity's scene would: objects, components, inspector values, prefabs and button wiring.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using static SceneKit;

/// <summary>
/// Scene1 is built in a fixed order. Build sets the shared fields holder and gd first. Map1,
/// Prefabs and Ui then write their parts into gd and hang templates under holder. Ui reads tower
/// names from gd.Ta, so Prefabs must run before it. LevelTable stands apart: it has to be stored in
/// TD_static.static_gk before the ranking button is clicked.
/// </summary>
public static class Scene1
{
    // The map: GameData.map and GK.map (a battle save stores the build index as its map).
    public const int Map = 1;

    // Path loop (walking order) on a 76 x 36 rectangle; the spawn point is on marker 0.
    // Two branch markers lead to a portal each (P0 ChuanSongMen, P1 ChuanSongMen_1).
    static readonly (string name, string tag, float x, float z)[] Markers =
    {
        ("LuBiao_00", "LuBiao", 12, 12), ("LuBiao_01", "LuBiao_HP", 27, 12), ("LuBiao_02", "LuBiao", 42, 12),
        ("LuBiao_03", "LuBiao_JIA", 58, 12), ("LuBiao_04", "LuBiao", 73, 12), ("LuBiao_05", "LuBiao", 88, 12),
        ("LuBiao_06", "SX_ZhuanHuan", 88, 24), ("LuBiao_07", "LuBiao_SX1", 88, 36), ("LuBiao_08", "LuBiao", 88, 48),
        ("LuBiao_09", "LuBiao_YH", 73, 48), ("LuBiao_10", "LuBiao_SX2", 58, 48), ("LuBiao_11", "LuBiao_SX3", 42, 48),
        ("LuBiao_12", "LuBiao", 27, 48), ("LuBiao_13", "LuBiao_SX4", 12, 48), ("LuBiao_14", "LuBiao", 12, 36),
        ("LuBiao_15", "LuBiao", 12, 24),
        ("Portal_0", "ChuanSongMen", 50, 0), ("Portal_1", "ChuanSongMen_1", 50, 60),
    };

    // Building plots of the static building "TA"; the car "Car" carries one more at its centre.
    // Each is 8 from the path, within the reach of every tower (half its range).
    public static readonly Vector3[] Plots =
    {
        new Vector3(25, 0, 20), new Vector3(75, 0, 20), new Vector3(25, 0, 40), new Vector3(75, 0, 40), new Vector3(50, 0, 40),
    };
    /// <summary>
    /// The car starts here, its engine's now_go starts here too, and its roof plot sits 5 above it,
    /// at (50, 5, 20).
    /// </summary>
    public static readonly Vector3 CarPos = new Vector3(50, 0, 20);

    // Tower prefab indices in GameData.Ta (the rest of the 190 slots stay empty; nothing names them).
    public const int TaQiang = 0, TaGong = 1, TaZhadan = 2, TaPenshe = 3, TaFuzhu = 4, TaZhongQiang = 5, TaJuji = 6, TaDian = 7;
    /// <summary>
    /// These three indices, like the ones above, are slots in the 190-element gd.Ta array. Each
    /// slot is filled only by the Tower call with that index.
    /// </summary>
    public const int TaHuo = 183, TaShui = 188, TaFeng = 189;
    /// <summary>
    /// Build-panel button i is named jianzao_i and calls xuanze(i). For example, jianzao_3 is
    /// labelled with the name of Buildable[3], TaPenshe. TaZhongQiang and TaJuji appear only as
    /// TaQiang's upgrades, and the elemental towers appear nowhere here.
    /// </summary>
    public static readonly int[] Buildable = { TaQiang, TaGong, TaZhadan, TaPenshe, TaFuzhu, TaDian };

    /// <summary>
    /// This is the inactive "Prefabs" parent made by Build. Templates placed under it by Prefabs,
    /// Marker and Effects stay asleep even after the scene root wakes, because their parent itself
    /// is inactive.
    /// </summary>
    static Transform holder;
    /// <summary>
    /// Build replaces this with the GameData of the battle being built. Map1, Prefabs and Ui all
    /// write into it, so it must be assigned before they run.
    /// </summary>
    static GameData gd;

    /// <summary>The level table the level-choice screen would hand over: one GK for this map.</summary>
    public static List<GK> LevelTable()
    {
        // newgk runs first, then the private fields are overwritten through reflection with Set.
        GK gk = new GK();
        gk.newgk(Map);
        Set(gk, "ms", "小镇环路");
        // Each per-difficulty list has three entries, one per difficulty level, matching the three
        // max_bo values the ranking popup reads.
        Set(gk, "nandu", new List<float> { 1.0f, 1.2f, 1.5f });
        Set(gk, "shibai", new List<int> { 40, 35, 30 });
        // Mission types as Game_Victory counts them: 1 wave reached, 2 boss wave killed, 3 kills.
        Set(gk, "renwu1", new List<Victory> { Ren(1, 10, "坚持到第10波"), Ren(3, 50, "击杀50只怪物"), Ren(2, 10, "击败第10波老板") });
        Set(gk, "renwu2", new List<Victory> { Ren(1, 15, "坚持到第15波"), Ren(3, 100, "击杀100只怪物"), Ren(2, 20, "击败第20波老板") });
        Set(gk, "renwu3", new List<Victory> { Ren(1, 20, "坚持到第20波"), Ren(3, 200, "击杀200只怪物"), Ren(2, 30, "击败第30波老板") });
        // The table holds this map's single level. The ranking button later looks it up by map ==
        // Map.
        return new List<GK> { gk };
    }

    /// <summary>
    /// Ren builds one mission from its type, its target number and its text. For example, Ren(3,
    /// 50, ...) is a kill mission with a target of 50.
    /// </summary>
    static Victory Ren(int renwu, int bo, string miaoshu)
    {
        return new Victory { RenWu = renwu, Bo = bo, RenWu_miaoshu = miaoshu };
    }

    public static void Build()
    {
        // Everything is built under an inactive root and woken at the end, as a scene load does.
        GameObject root = Obj("Scene1");
        root.SetActive(false);
        // holder is a child of the inactive root and is switched off itself. When the root is
        // activated at the end, only the holder subtree stays asleep.
        holder = Obj("Prefabs", root.transform).transform;
        holder.gameObject.SetActive(false);

        GameObject game = Obj("GameData", root.transform);
        // The GameData component has to exist before Map1, Prefabs and Ui run, because all three
        // fill its fields.
        gd = Add<GameData>(game);
        gd.map = Map;
        gd.JiQiao_BT = "技巧";
        gd.JiQiao_NR = "在地基上建造防御塔，升级后加点。";
        gd.DieGuai_Time = 10;
        gd.huantong_cishu_max = 3;
        gd.hao_kjj = new List<JiNeng>();
        gd.JINENG = Add<GONGJI>(game);
        gd.gamesource = Add<GameSource>(game);
        gd.gamezuhe = Add<Game_zuhe>(game);
        // Set is used for fields GameData keeps private, such as IS_DXC and yinle.
        Set(gd, "IS_DXC", false);
        Set(gd, "yinle", Add<AudioSource>(game));
        gd.dxc_lujing = Obj("DXC", root.transform).transform;

        // Camera: top-down over the map centre; GameCtrl keeps it inside these bounds.
        GameObject cam = Obj("Main Camera", root.transform);
        cam.tag = "MainCamera";
        // The camera sits over the map centre. Markers span x 12 to 88 and z 0 to 60, whose centre
        // is (50, 30). Its height of 100 lies inside the 40 to 260 band that GameCtrl is given.
        cam.transform.position = new Vector3(50, 100, 30);
        gd.camera_1 = Add<Camera>(cam);

        // Map1 must come before Ui, because Ui reads gd.Ta. Swapping Prefabs and Ui would make the
        // build-panel labels read empty gd.Ta slots.
        Map1(root.transform);
        Prefabs();
        Ui(root.transform);

        // Waking the root runs every component's start-up with all fields already set, except the
        // templates under holder.
        root.SetActive(true);
    }

    // ---------------------------------------------------------------- map

    static void Map1(Transform root)
    {
        // Markers are kept by name in lb, so the links below can refer to them by name.
        Transform map = Obj("Map", root).transform;
        var lb = new Dictionary<string, LuBiao>();
        foreach (var m in Markers)
        {
            // Each marker is a trigger sphere of radius 2 on layer 16, tagged with its marker
            // type, and carries a LuBiao.
            GameObject go = At(m.name, map, m.x, 0, m.z);
            Col(go, 2, true, 16, m.tag);
            LuBiao l = Add<LuBiao>(go);
            l.dh = Add<Animation>(go);
            lb[m.name] = l;
        }
        // Next replaces a marker's whole next_lubiao array. Listing a target twice is what weights
        // the branch: LuBiao_02 names LuBiao_03 in two of its three entries.
        void Next(string a, params string[] b)
        {
            lb[a].next_lubiao = Array.ConvertAll(b, n => lb[n].transform);
        }
        // Each marker i links to i + 1, and the modulo closes the loop: for i = 15, (15 + 1) % 16
        // = 0, so LuBiao_15 leads back to LuBiao_00. The branch markers 2 and 10 are linked
        // separately below.
        for (int i = 0; i < 16; i++)
            if (i != 2 && i != 10) Next(Markers[i].name, Markers[(i + 1) % 16].name);
        // Branches: one monster in three takes the portal.
        Next("LuBiao_02", "LuBiao_03", "LuBiao_03", "Portal_0");
        // Portal_1 at (50, 60) sits beside the top side of the path, in the same way Portal_0 at
        // (50, 0) sits beside the bottom side.
        Next("LuBiao_10", "LuBiao_11", "LuBiao_11", "Portal_1");
        // The portals rejoin the loop further on. Portal_0 leads to LuBiao_05, skipping 03 and 04,
        // and Portal_1 leads to LuBiao_12, skipping 11.
        Next("Portal_0", "LuBiao_05");
        Next("Portal_1", "LuBiao_12");
        MarkerText(lb["LuBiao_01"], "医疗站", "怪物经过时恢复30%生命(老板6%)。");
        MarkerText(lb["LuBiao_03"], "军械库", "怪物经过时护甲和魔抗+10%+1，体型变大。");
        MarkerText(lb["LuBiao_06"], "属性转换", "怪物经过时属性互换: 地<->火, 水<->风。");
        MarkerText(lb["LuBiao_09"], "银行", "怪物经过时携带的铜币增加。");
        MarkerText(lb["Portal_0"], "传送门", "怪物经过时被传送，怪物容纳上限-1。");
        MarkerText(lb["Portal_1"], "传送门", "怪物经过时被传送。");

        // In-battle research of the bounty marker.
        Game_Keji keji = Add<Game_Keji>(Obj("Keji_YinHang", map));
        keji.keji_now = 1;
        lb["LuBiao_09"].gamekeji = keji;
        // The same Game_Keji is referenced both by the bank marker and by gd.game_keji, which is a
        // one-element array.
        gd.game_keji = new[] { keji };

        // Spawn point on marker 0.
        GameObject kou = At("CHUGUAIKOU", root, Markers[0].x, 0, Markers[0].z);
        CHUGUAIKOU chuguaikou = Add<CHUGUAIKOU>(kou);
        // The spawn object is placed at marker 0's position (12, 0, 12), and its single spawn
        // point is that marker's transform.
        chuguaikou.chuguaidian = new[] { lb["LuBiao_00"].transform };
        chuguaikou.CD_time = 1;
        // The test spawn buttons (x1 .. x1000) sit on their Buttons; the map spawns no test monsters.
        chuguaikou.ui_chuguai_button_x1 = Add<Button_chuguai>(Btn("chuguai_x1", kou.transform).gameObject);
        chuguaikou.ui_chuguai_button_x10 = Add<Button_chuguai>(Btn("chuguai_x10", kou.transform).gameObject);
        chuguaikou.ui_chuguai_button_x100 = Add<Button_chuguai>(Btn("chuguai_x100", kou.transform).gameObject);
        chuguaikou.ui_chuguai_button_x1000 = Add<Button_chuguai>(Btn("chuguai_x1000", kou.transform).gameObject);

        GameObject chu = Obj("GameChuguai", root);
        GameChuguai gc = Add<GameChuguai>(chu);
        gd.gamechuguai = gc;
        gc.tran = chu.transform;
        gc.chuguaikou = chuguaikou;
        gc.bo_cd = 10;
        gc.next_time_CHUGUAI = 3;
        gc.bo_money_jc = 0;
        // xiaobo is private in GameChuguai, so it is set through reflection.
        Set(gc, "xiaobo", Waves());

        // Static building with the plots ("TA": towers are parented next to their plot).
        GameObject ta = Obj("TA", map);
        JianZhu jz = Add<JianZhu>(ta);
        var dijis = new List<DIJI>();
        // The five plots become DIJI_0 to DIJI_4, all children of TA and all pointing back to its
        // JianZhu.
        for (int i = 0; i < Plots.Length; i++)
            dijis.Add(Plot("DIJI_" + i, ta.transform, Plots[i], jz));
        // diji is a private field, so the plot array is set through reflection, as it is for the
        // car.
        Set(jz, "diji", dijis.ToArray());

        // The moving building: a car with an engine and one plot on its roof.
        GameObject car = At("Car", map, CarPos.x, 0, CarPos.z);
        Col(car, 5, false, 8, "YiDongJianZhu");
        JianZhu carjz = Add<JianZhu>(car);
        carjz.yinqin = Add<YinQin>(car);
        // now_go starts at the car's own position.
        carjz.yinqin.now_go = CarPos;
        carjz.yinqin.sudu = 5;
        // The plot sits on the roof, above the car's own collider, so a tap reaches it.
        DIJI cardiji = Plot("DIJI_Car", car.transform, CarPos + new Vector3(0, 5, 0), carjz);
        // The car is the only moving building in gd.yidong_jianzhu, and its diji array holds just
        // its roof plot.
        Set(carjz, "diji", new[] { cardiji });
        gd.yidong_jianzhu = new[] { carjz };
    }

    static void MarkerText(LuBiao l, string biaoti, string neirong)
    {
        l.biaoti = biaoti;
        l.neirong = neirong;
    }

    /// <summary>
    /// Plot makes a non-trigger sphere of radius 2.5 on layer 8 tagged "DIJI", at the world
    /// position p, and links the DIJI to its owning building.
    /// </summary>
    static DIJI Plot(string name, Transform parent, Vector3 p, JianZhu jz)
    {
        GameObject go = At(name, parent, p.x, p.y, p.z);
        Col(go, 2.5f, false, 8, "DIJI");
        DIJI d = Add<DIJI>(go);
        d.g_jianzhu = jz;
        return d;
    }

    // Wave pools 0..7, 8 the extra group after wave 100, 9 the boss wave.
    static xiaobo[] Waves()
    {
        // There are ten entries. guai ranges over 0 to 2, matching the three prefabs put into
        // gd.Guai.
        return new[]
        {
            Wave("小兵", 0, 10, 0.5f, 30, 3, 2, 2, ShuXing.地, 6, 1, 1),
            Wave("快兵", 1, 10, 0.5f, 22, 3, 1, 3, ShuXing.风, 13, 1, 0.8f),
            Wave("重甲兵", 2, 8, 0.8f, 60, 5, 10, 4, ShuXing.地, 6, 2, 1.4f),
            Wave("火焰兵", 0, 12, 0.5f, 40, 4, 4, 8, ShuXing.火, 9, 1, 1),
            Wave("水兵", 1, 12, 0.5f, 45, 4, 6, 6, ShuXing.水, 10, 1, 1),
            Wave("精英", 2, 10, 0.6f, 80, 6, 12, 10, ShuXing.风, 8, 2, 1.5f),
            Wave("狂战士", 0, 15, 0.4f, 70, 5, 8, 8, ShuXing.火, 11, 1, 1.1f),
            Wave("巨人", 2, 6, 1.0f, 150, 10, 16, 16, ShuXing.水, 5, 3, 2),
            Wave("多强精英", 1, 5, 0.5f, 120, 8, 12, 12, ShuXing.地, 10, 2, 1.3f),
            Wave("老板", 2, 1, 1.0f, 400, 40, 20, 20, ShuXing.地, 6, 5, 2.5f),
        };
    }

    /// <summary>
    /// Arguments map by position, so callers must keep this order. For example, 小兵 gets 10
    /// monsters, cd 0.5, hp 30, money 3, jia 2, mokang 2, 地, speed 6, renkou 1 and daxiao 1.
    /// </summary>
    static xiaobo Wave(string name, int guai, int shuliang, float cd, int hp, int money, int jia, int mokang,
        ShuXing lei, float speed, int renkou, float daxiao)
    {
        return new xiaobo
        {
            bo_name = name, guai_obj_on = guai, guai_shuliang = shuliang, cd = cd, hp = hp, money = money,
            jia = jia, mokang = mokang, jia_lei = lei, speed = speed, renkou = renkou, daxiao = daxiao,
        };
    }

    // ---------------------------------------------------------------- prefabs

    static void Prefabs()
    {
        // Death popup: coin pieces and the money text.
        GameObject die = Obj("Guai_DIE", holder);
        // One death-popup template is shared by all three monsters through guai_die.
        Guai_DIE gdie = Add<Guai_DIE>(die);
        var pieces = new List<Transform>();
        // There are three coin pieces, each with a money component whose up_speed is 2.
        for (int i = 0; i < 3; i++)
        {
            GameObject coin = Obj("sueipian_" + i, die.transform);
            Add<money>(coin).up_speed = 2;
            pieces.Add(coin.transform);
        }
        gdie.sueipian = pieces.ToArray();
        GameObject mt = Obj("money_text", die.transform);
        gdie.text = Add<TextMesh>(mt);
        Add<money_text>(mt).up_sdeep = 5;

        // Each monster template is built the same way; only the object name and guai_name differ.
        gd.Guai = new[] { Monster("Guai_0", "步兵", die), Monster("Guai_1", "斥候", die), Monster("Guai_2", "重装", die) };

        // The array has 190 slots, and the slot index equals the tower index passed to Tower.
        // Slots without a Tower call stay null.
        gd.Ta = new GameObject[190];
        // The last arguments are the skills each prefab carries (sueiji).
        Tower(TaQiang, "机枪塔", TA_FL.枪, ShuXing.地, 20, 2.5f, 30, 10, 20, 0.5f, 100, 1f, new[] { TaZhongQiang, TaJuji },
            jineng.强化攻击I, jineng.乾坤1);
        Tower(TaGong, "弓箭塔", TA_FL.弓, ShuXing.风, 25, 1.5f, 34, 12, 12, 0.6f, 120, 1f, null, jineng.毒I, jineng.冷冻瓶);
        Tower(TaZhadan, "炸弹塔", TA_FL.炸弹, ShuXing.火, 40, 0.8f, 28, 15, 6, 0.4f, 150, 1.2f, null, jineng.燃烧瓶);
        Tower(TaPenshe, "喷火塔", TA_FL.喷射, ShuXing.火, 8, 5f, 20, 20, 50, 0.5f, 130, 1.1f, null, jineng.小喷射, jineng.燃烧1);
        Tower(TaFuzhu, "光环塔", TA_FL.辅助, ShuXing.水, 0, 1f, 30, 20, 1, 1f, 150, 1f, null, jineng.攻击光环1, jineng.发电1, jineng.电池1);
        Tower(TaZhongQiang, "重机枪塔", TA_FL.枪, ShuXing.地, 28, 3.5f, 30, 10, 30, 0.5f, 200, 1.2f, null, jineng.转圈1, jineng.土豪1);
        Tower(TaJuji, "狙击塔", TA_FL.枪, ShuXing.风, 70, 0.8f, 45, 10, 5, 0.4f, 220, 1.2f, null, jineng.龙卷风1, jineng.火焰献祭1);
        Tower(TaDian, "电塔", TA_FL.电, ShuXing.风, 30, 1f, 30, 20, 10, 0.5f, 160, 1f, null, jineng.电击1);
        // Elemental towers get renkou 0 (through the TA_FL.元素 check in Tower), a price of 0, a
        // magazine of 999 and no skills.
        Tower(TaHuo, "火元素", TA_FL.元素, ShuXing.火, 0, 1f, 20, 0, 999, 1f, 0, 1f, null);
        Tower(TaShui, "水元素", TA_FL.元素, ShuXing.水, 0, 1f, 20, 0, 999, 1f, 0, 1f, null);
        Tower(TaFeng, "风元素", TA_FL.元素, ShuXing.风, 0, 1f, 20, 0, 999, 1f, 0, 1f, null);

        // One bullet prefab per zidan_leixing, in enum order.
        var zidan = new List<GameObject>();
        // Enum.GetValues returns the values sorted by their numeric value, so the bullet objects
        // are listed in that order.
        foreach (zidan_leixing z in Enum.GetValues(typeof(zidan_leixing)))
        {
            GameObject b = Obj("Zidan_" + z, holder);
            Add<ZIDAN>(b);
            // A piercing bullet hits the monsters it passes through.
            Col(b, 0.5f, true, 2, "Untagged");
            zidan.Add(b);
        }
        // The bullet templates go to the GONGJI component, not to GameData.
        gd.JINENG.GameObject_zidan = zidan.ToArray();

        gd.Texiao_on = Effects();
        // Ninety sprite slots are created, all left empty.
        gd.tupian = new Sprite[90];
    }

    /// <summary>
    /// GuaiData, Guai_GO and NavMeshAgent are linked to each other in both directions. The
    /// monster's health bar also points back at its GuaiData.
    /// </summary>
    static GameObject Monster(string name, string guai_name, GameObject die)
    {
        GameObject go = Obj(name, holder);
        // Monsters use layer 9 and the tag "Guai", a non-trigger sphere of radius 1, plus a
        // Rigidbody.
        Col(go, 1, false, 9, "Guai");
        Add<Rigidbody>(go);
        GuaiData g = Add<GuaiData>(go);
        Guai_GO walk = Add<Guai_GO>(go);
        NavMeshAgent nav = Add<NavMeshAgent>(go);
        g.nav = nav;
        g.guaigo = walk;
        g.guai_die = die;
        g.guai_name = guai_name;
        g.guai_jineng = new Guai_JiNeng();
        walk.guaidata = g;
        // Guai_GO's nav field is private, so it is set by reflection.
        Set(walk, "nav", nav);
        g.MX = Obj("MX", go.transform);
        g.renderers = new[] { Add<Renderer>(g.MX) };
        // At sets a world position, so the health bar sits at (0, 3, 0) in world space.
        GameObject bar = At("xuetiao", go.transform, 0, 3, 0);
        g.xuetiao = Add<xuetiao>(bar);
        g.xuetiao.guaidata = g;
        Add<Look_camera>(bar);
        FillUi(g.xuetiao);
        return go;
    }

    /// <summary>
    /// The positional arguments map as follows: gj is base attack, sd base speed, fw base range, zh
    /// JICHU_jineng, dancang the magazine size, huandan the reload speed, money the buy price, jy
    /// the experience multiplier and up the upgrade targets. The remaining arguments are skills.
    /// The finished template is stored in gd.Ta[index].
    /// </summary>
    static TaData Tower(int index, string name, TA_FL fl, ShuXing sx, int gj, float sd, int fw, int zh,
        int dancang, float huandan, int money, float jy, int[] up, params jineng[] jn)
    {
        GameObject go = Obj("Ta_" + index, holder);
        Col(go, 3, false, 8, "Ta");
        Add<AudioSource>(go);
        Add<Animation>(go);
        TaData t = Add<TaData>(go);
        t.moxing = index;
        t.ta_name = name;
        t.ta_fl = fl;
        t.shuxing = sx;
        t.fenzhi = 1;
        t.ta_lv = 1;
        // Only elemental towers cost no renkou; every other tower costs 1.
        t.renkou = fl == TA_FL.元素 ? 0 : 1;
        t.JICHU_gongJi = gj;
        t.JICHU_sudu = sd;
        t.JICHU_fanwei = fw;
        t.JICHU_jineng = zh;
        // The magazine starts full, because DANCANG and DNACANG_MAX get the same value.
        t.DNACANG_MAX = dancang;
        t.DANCANG = dancang;
        t.DNACANG_HUANDAN_sudu = huandan;
        t.jingyan_beishu = jy;
        t.SJD_MJ = 1;
        t.JIACHENG_B_lv = 5;
        t.JIACHENG_B_shang = 0.5f;
        // A null up gives an empty list. Only TaQiang passes targets: TaZhongQiang and TaJuji.
        t.Upgrade_weapons = new List<int>(up ?? new int[0]);
        foreach (jineng j in jn)
        {
            JiNeng s = new JiNeng();
            // Each skill is a new JiNeng set up against this tower before it is added to sueiji.
            s.set_jineng(j, t);
            t.sueiji.Add(s);
        }
        t.mairu_money = money;
        t.maichu_money = 0;
        // dps is attack times speed, truncated. For example, TaQiang gives 20 × 2.5 = 50, TaGong
        // gives 25 × 1.5 = 37.5, which becomes 37, and TaFuzhu gives 0.
        t.dps = (int)(gj * sd);
        t.zidan_no = zidan_leixing.石头;
        t.B_zidan_no = zidan_leixing.石头;
        t.xiaoguo_no = zidan_xiaoguo.普攻;
        t.B_xiaoguo_no = zidan_xiaoguo.暴击;
        t.Kaihuo_texiao = TeXiao.无;
        t.yuansu_time = 10;
        t.Ta_jieshao = name + ": " + fl + "类防御塔。";

        // At uses world positions. The turret sits at (0, 2, 0), and its muzzle at (0, 2, 1.5) is
        // level with it and 1.5 ahead.
        GameObject paotai = At("paotai", go.transform, 0, 2, 0);
        t.paotai = paotai.transform;
        t.paita_donghua = Add<Animator>(paotai);
        t.paokou = At("paokou", paotai.transform, 0, 2, 1.5f).transform;

        // Radar: a trigger of half a unit, scaled by the range in LeiDa.Chu (reach: half the range,
        // as the range marker shows), on a layer taps don't hit.
        GameObject radar = Obj("LeiDa", go.transform);
        // As a worked number, the smallest range among the towers with skills is 20, which gives a
        // reach of 10. That exceeds the 8 from each plot to the path noted at Plots.
        Col(radar, 0.5f, true, 2, "Untagged");
        t.leida = Add<LeiDa>(radar);
        t.leida.tadata = t;

        // Only spray towers get the particle child carrying Penshe, and its tadata is set by
        // reflection.
        if (fl == TA_FL.喷射)
        {
            // The spray's particle child: particle hits reach Penshe as OnParticleCollision.
            GameObject spray = Obj("penshe", paotai.transform);
            Set(Add<Penshe>(spray), "tadata", t);
        }
        gd.Ta[index] = go;
        return t;
    }

    // Effect placeholders: blank objects carrying the component the code asks each one for.
    static GameObject[] Effects()
    {
        // All 63 slots hold an object. Only the slots listed below carry components.
        var tx = new GameObject[63];
        for (int i = 0; i < tx.Length; i++)
            tx[i] = Obj("Texiao_" + i, holder);
        // These fifteen slots get a plain texiao component.
        foreach (int i in new[] { 25, 26, 27, 28, 29, 30, 33, 44, 47, 48, 49, 50, 51, 52, 54 })
            Add<texiao>(tx[i]);
        // The skill effects, each set to the skill it is.
        string[] jineng = { "燃烧瓶", "冷冻瓶", "转圈", "龙卷风", "火焰献祭" };
        // at and jineng are parallel arrays: tx[6] gets 燃烧瓶, and so on up to tx[44], which gets
        // 火焰献祭. Slot 44 also holds a plain texiao from the list above.
        int[] at = { 6, 7, 11, 22, 44 };
        for (int i = 0; i < at.Length; i++)
            Add<texiao_jineng>(tx[at[i]]).jineng_name = jineng[i];
        // Slot 22 holds both the 龙卷风 skill effect and a texiao_daxiao.
        Add<texiao_daxiao>(tx[22]);
        // The plunder text rises as the death popup's text does.
        Add<up_3dtext>(tx[21]);
        Add<TextMesh>(tx[21]);
        Add<money_text>(tx[21]).up_sdeep = 5;
        Add<Fangyuzhao>(Obj("防护罩", tx[26].transform));
        // [34]: the tower's CD bar with its logo, no-power icon and the two max-level stars.
        Ta_CDtiao cd = Add<Ta_CDtiao>(tx[34]);
        // FillUi has to run first: it supplies Get_Xing, Get_Xing_2 and Get_quedian, which the
        // lines below use.
        FillUi(cd);
        Add<Level_max>(cd.Get_Xing).sudu = 90;
        Add<Level_max>(cd.Get_Xing_2).sudu = 90;
        // The stars and the no-power icon start hidden.
        cd.Get_Xing.SetActive(false);
        cd.Get_Xing_2.SetActive(false);
        cd.Get_quedian.SetActive(false);
        return tx;
    }

    // ---------------------------------------------------------------- UI

    static void Ui(Transform root)
    {
        Transform ui = Obj("UI", root).transform;

        // Top bar.
        UI_Top top = Add<UI_Top>(Obj("UI_Top", ui));
        FillUi(top);
        gd.ui_top = top;
        // The huantong button is a child of the top bar, and its click goes straight to GameData.
        Wire(Btn("Button_huantong", top.transform), gd.Cick_huantong);

        // Start button.
        GameObject start = Obj("Button_start", ui);
        BUTTON_nextbo nextbo = Add<BUTTON_nextbo>(start);
        FillUi(nextbo);
        // The Button and BUTTON_nextbo share one object, so a click calls button_start on the same
        // component.
        Wire(Add<Button>(start), nextbo.button_start);
        // GameData's button_newxt_start field is private and is set by reflection.
        Set(gd, "button_newxt_start", nextbo);

        // Missions and defeat.
        Game_Victory vic = Add<Game_Victory>(Obj("Game_Victory", ui));
        FillUi(vic);
        gd.gamevictory = vic;

        GameObject save = Obj("save_tishi", ui);
        Set(gd, "save_tishi", Add<Animation>(save));
        gd.UI_zhongji = Obj("UI_zhongji", ui);
        gd.zhishi_jiantou = Obj("zhishi_jiantou", ui);

        // Shortcut bar of active skills (shown while GameData.hao_kjj has entries).
        gd.hao_kj = Add<hao_kuaijie>(Obj("hao_kuaijie", ui));
        // The shortcut bar starts hidden.
        gd.hao_kj.gameObject.SetActive(false);

        // Ranking popup.
        map_paixingbang pxb = Add<map_paixingbang>(Obj("map_paixingbang", ui));
        FillUi(pxb);
        pxb.gameObject.SetActive(false);
        Wire(Btn("Button_paixingbang", ui, "排行"), () =>
        {
            // This assumes LevelTable's list is already in TD_static.static_gk. If no GK for this
            // map is found, Find returns null and the click fails.
            GK gk = TD_static.static_gk.Find(g => g.map == Map);
            pxb.NEW_pxb(gk.get_ms + " 最高波数", "简单 " + gk.max_bo[0] + "\\n普通 " + gk.max_bo[1] + "\\n困难 " + gk.max_bo[2]);
        });

        GameCtrl ctrl = Add<GameCtrl>(Obj("GameCtrl", root));
        gd.gamectrl = ctrl;
        // Camera speeds for mouse, keyboard and touch, plus the zoom step, are set here.
        ctrl.game_camera = gd.camera_1.gameObject;
        ctrl.seep_camera = 0.1f;
        ctrl.seep_jianpan = 1;
        ctrl.seep_camera_phone = 0.1f;
        ctrl.fangda_seep_camera = 5;
        // The bounds reach beyond the markers (x 12 to 88, z 0 to 60) by more than 20 on each
        // side, and include the start position (50, 100, 30).
        ctrl.minX_camera = -10; ctrl.maxX_camera = 110;
        ctrl.minZ_camera = -20; ctrl.maxZ_camera = 80;
        ctrl.minY_camera = 40; ctrl.maxY_camera = 260;
        // Each of the four markers is a template under holder carrying UI_Kuang_Diren, made by
        // Marker.
        ctrl.Kuang_Xuanding = Marker("Kuang_Xuanding");
        ctrl.Kuang_Fanwei = Marker("Kuang_Fanwei");
        ctrl.Kuang_Fanwei_fuzhu = Marker("Kuang_Fanwei_fuzhu");
        ctrl.Kuang_Diren = Marker("Kuang_Diren");

        // Build panel.
        UI_JIANZAO jz = Add<UI_JIANZAO>(Obj("UI_JIANZAO", ui));
        // ta_liebiao and the buttons below use the same Buildable order, so button i and list
        // entry i match.
        jz.ta_liebiao = Buildable;
        for (int i = 0; i < Buildable.Length; i++)
        {
            // The copy u is needed because a C# for loop shares one i across its iterations.
            // Without it, every lambda would see the final value, 6.
            int u = i;
            // The label reads ta_name from gd.Ta, which is why Prefabs must have run.
            Button b = Btn("jianzao_" + i, jz.transform, gd.Ta[Buildable[i]].GetComponent<TaData>().ta_name);
            Wire(b, () => jz.xuanze(u));
        }
        // FillUi runs after the buttons are made, and the panel then starts hidden.
        FillUi(jz);
        jz.gameObject.SetActive(false);
        ctrl.UI_JIANZAO = jz;

        ctrl.UI_SHENGJI = Shengji(ui);

        UI_Diren diren = Add<UI_Diren>(Obj("UI_Diren", ui));
        FillUi(diren);
        // jihuo_tub exists only after FillUi, so this line must follow it.
        diren.jihuo_tub.SetActive(false);
        Wire(Btn("Button_jihuo", diren.transform, "集火"), diren.click_jihuo);
        diren.gameObject.SetActive(false);
        ctrl.UI_DIREN = diren;

        TISHIKUANG tishi = Add<TISHIKUANG>(Obj("TISHIKUANG", ui));
        FillUi(tishi);
        GameObject box = tishi.gameObject;
        // The close button captures the panel object and only hides it.
        Wire(Btn("Button_guanbi", tishi.transform, "关闭"), () => box.SetActive(false));
        tishi.gameObject.SetActive(false);
        ctrl.TISHIKUANG = tishi;
    }

    static GameObject Marker(string name)
    {
        // The templates sit under holder, so they stay inactive until copied or switched on.
        GameObject go = Obj(name, holder);
        Add<UI_Kuang_Diren>(go);
        return go;
    }

    static UI_SHENGJI Shengji(Transform ui)
    {
        GameObject go = Obj("UI_SHENGJI", ui);
        UI_SHENGJI s = Add<UI_SHENGJI>(go);
        // Each of the four icon lists gets nine Images; only the _max lists carry an Outline.
        s.beidong_max = Icons("beidong_max", go.transform, true);
        s.beidong_min = Icons("beidong_min", go.transform, false);
        s.sueiji_max = Icons("sueiji_max", go.transform, true);
        s.sueiji_min = Icons("sueiji_min", go.transform, false);
        s.zd_jineng = new List<JiNeng>();

        s.button_fencha_shengji = new List<BUTTON_fencha_shengji>();
        // The five branch-upgrade buttons go into the list in order, fencha_0 to fencha_4.
        for (int i = 0; i < 5; i++)
            s.button_fencha_shengji.Add(Fencha("fencha_" + i, go.transform));
        // The graduation button: nothing in the panel shows it.
        s.button_biye = Fencha("biye", go.transform);
        s.button_biye.gameObject.SetActive(false);

        GameObject sell = Obj("chushou", go.transform);
        s.button_chushou = Add<BUTTON_chushou>(sell);
        s.button_chushou.img = Add<Image>(sell);
        // button_0 is white for the sell button.
        s.button_chushou.button_0 = Color.white;
        FillUi(s.button_chushou);
        Wire(Add<Button>(sell), s.button_chushou.click_chushou);

        s.zhuxi = Add<zhuxi>(Obj("zhuxi", go.transform));
        FillUi(s.zhuxi);
        s.zhuxi.gameObject.SetActive(false);

        s.shengji_fanweikuang = Marker("shengji_fanweikuang");

        // Skill buttons (active skills of the tower) and buff slots.
        const int n = 3;
        s.jineng_button = new Button[n];
        s.jineng_tu = new Image[n];
        s.jineng_zhe = new Image[n];
        s.jineng_bian = new Image[n];
        for (int i = 0; i < n; i++)
        {
            int u = i;
            GameObject b = Obj("jineng_button_" + i, go.transform);
            s.jineng_button[i] = Add<Button>(b);
            s.jineng_bian[i] = Add<Image>(b);
            s.jineng_tu[i] = Add<Image>(Obj("tu", b.transform));
            s.jineng_zhe[i] = Add<Image>(Obj("zhe", b.transform));
            Wire(s.jineng_button[i], () => s.click_jineng_1(u));
        }
        // Six buff slots are made, each an object with an Image and a child Text.
        s.buff_ui = new BUFF_UI[6];
        for (int i = 0; i < s.buff_ui.Length; i++)
        {
            GameObject b = Obj("buff_" + i, go.transform);
            s.buff_ui[i] = new BUFF_UI { buff = b, tu = Add<Image>(b), text = Add<Text>(Obj("text", b.transform)) };
        }

        // The wiring below uses buttons that FillUi creates, such as suoding, button_j_gong and
        // jili_button, so it must come after this call.
        FillUi(s);
        // The preview instance starts empty (FillUi gave it a child).
        UnityEngine.Object.Destroy(s.shengji_fanweikuang_);
        // Object.Destroy takes effect only at the end of the frame, so the field is also cleared
        // right away.
        s.shengji_fanweikuang_ = null;
        // The targeting-mode label is its own button.
        Wire(Add<Button>(s.suoding.gameObject), s.click_suoding);
        // The four stat buttons pass 1 to 4 in the order gong, sudu, fanwei, zhihui.
        Wire(s.button_j_gong, () => s.click_jiadian(1));
        Wire(s.button_j_sudu, () => s.click_jiadian(2));
        Wire(s.button_j_fanwei, () => s.click_jiadian(3));
        Wire(s.button_j_zhihui, () => s.click_jiadian(4));
        Wire(s.yijian_jiadian, s.click_yijian_jiadian);
        // The five ability buttons call GameData handlers rather than the panel's own.
        Wire(s.jili_button, gd.jili_click);
        Wire(s.guwu_button, gd.guwu_click);
        Wire(s.chengzhang_button, gd.chengzhang_click);
        Wire(s.tounao_button, gd.tounao_click);
        Wire(s.fanwei_button, gd.fanwei_click);
        // The panel starts hidden and is handed to GameCtrl as UI_SHENGJI.
        go.SetActive(false);
        return s;
    }

    /// <summary>
    /// Icons makes nine children named name_0 to name_8, each with an Image, and adds an Outline to
    /// each when outline is true.
    /// </summary>
    static List<Image> Icons(string name, Transform parent, bool outline)
    {
        var list = new List<Image>();
        for (int i = 0; i < 9; i++)
        {
            GameObject go = Obj(name + "_" + i, parent);
            list.Add(Add<Image>(go));
            if (outline) Add<Outline>(go);
        }
        return list;
    }

    static BUTTON_fencha_shengji Fencha(string name, Transform parent)
    {
        GameObject go = Obj(name, parent);
        BUTTON_fencha_shengji f = Add<BUTTON_fencha_shengji>(go);
        f.the_image = Add<Image>(go);
        // Each branch button's button_0 is white; its Button on the same object calls
        // click_shengji.
        f.button_0 = Color.white;
        FillUi(f);
        Wire(Add<Button>(go), f.click_shengji);
        return f;
    }

    // ---------------------------------------------------------------- helpers

    static GameObject At(string name, Transform parent, float x, float y, float z)
    {
        GameObject go = Obj(name, parent);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// Col adds a sphere and also overwrites the object's layer and tag. The layers used here are
    /// 16 for markers, 8 for plots, towers and the car, 9 for monsters, and 2 for radars and
    /// bullets.
    /// </summary>
    static SphereCollider Col(GameObject go, float r, bool trigger, int layer, string tag)
    {
        SphereCollider c = Add<SphereCollider>(go);
        c.radius = r;
        c.isTrigger = trigger;
        // The layer and tag belong to the whole object, not just the collider, so a second Col on
        // the same object would replace them.
        go.layer = layer;
        go.tag = tag;
        return c;
    }

    /// <summary>
    /// Btn creates a button with an Image and a child named "Text". The child's text is the label,
    /// or the object's name when no label is given.
    /// </summary>
    static Button Btn(string name, Transform parent, string label = null)
    {
        GameObject go = Obj(name, parent);
        Add<Image>(go);
        Add<Text>(Obj("Text", go.transform)).text = label ?? name;
        return Add<Button>(go);
    }

    // An inspector value the class keeps private ([SerializeField]).
    static void Set(object o, string field, object v)
    {
        // Set looks up the field on the object's runtime type, whether public or not. If the name
        // is not found, GetField returns null and the call throws, which stops the build. A value
        // of the wrong type also makes SetValue throw.
        o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, v);
    }
}
