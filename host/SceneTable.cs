using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The scene table and the prefab table: what each scene holds (its root behaviours and the
/// collections of named objects the code implies) and the few prefabs whose component the code
/// needs. The engine stand-in fills every other serialized field with a blank placeholder.
/// </summary>
public static class SceneTable
{
    public static void Register()
    {
        EngineHost.RegisterScene("Title", BuildTitle);
        EngineHost.RegisterScene("office", BuildOffice);
        EngineHost.RegisterPrefab("Prefabs/BGMPlayer", () => Prefab<BGMPlayer>("BGMPlayer"));
        EngineHost.RegisterPrefab("Prefabs/Rewired Input Manager", () => Prefab<Rewired.InputManager>("Rewired Input Manager"));
    }

    static GameObject Prefab<T>(string name) where T : Component
    {
        var go = new GameObject(name);
        go.AddComponent<T>();
        return go;
    }

    /// <summary>A scene object carrying T, under parent, active or not.</summary>
    public static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent, false);
        }
        go.SetActive(active);
        return go.AddComponent<T>();
    }

    /// <summary>Cameras, the main canvas and the event system every scene has.</summary>
    static Transform BuildCommon()
    {
        Add<Camera>("Main Camera").gameObject.tag = "MainCamera";
        Add<Camera>("UI Camera").gameObject.tag = "UI_Camera";
        Add<EventSystem>("EventSystem");
        Canvas canvas = Add<Canvas>("Canvas");
        canvas.gameObject.tag = "MainCanvas";
        return canvas.transform;
    }

    /// <summary>A scene holds one of each window, closed until its handler opens it.</summary>
    static void AddWindows(Transform canvas)
    {
        foreach (Type t in typeof(Window).Assembly.GetTypes())
        {
            if (t.IsSubclassOf(typeof(Window)) && !t.IsAbstract && !t.IsSubclassOf(typeof(LevelController))
                && t != typeof(SmallCommonWnd) && t != typeof(BigCommonWnd))
            {
                var go = new GameObject(t.Name);
                go.transform.SetParent(canvas, false);
                go.SetActive(false);
                Component wnd = go.AddComponent(t);
                if (wnd is OfficeLevelUp level_up)
                {
                    // One camera limit a office level.
                    level_up.camera_restriction = new Vector3[rooms_per_level.Length];
                }
                if (wnd is MenuArchives archives)
                {
                    archives.archive_items = new ArchiveItem[archive_slots];
                    for (int i = 0; i < archive_slots; i++)
                    {
                        archives.archive_items[i] = Add<ArchiveItem>("slot_" + i, go.transform);
                        archives.archive_items[i].gameObject.AddComponent<Button>();
                    }
                }
            }
        }
    }

    static void BuildTitle()
    {
        Transform canvas = BuildCommon();
        AddWindows(canvas);
        Add<NameYourCompany>("NameYourCompany", canvas, false);
        Add<MsgBox>("MsgBox", canvas, false);
        // The office's room panel controller is a LevelController field; in the title it sleeps.
        Add<RoomDataPanelMouseController>("RoomDataPanelController", null, false);
        Add<TitleSceneController>("LevelController");
    }

    // Save slots of the archive window.
    const int archive_slots = 4;

    // Panels of the tutorial (OfficeScene.NextAssist indexes 0..29).
    const int tutorial_panels = 30;

    // Rooms of each office level; the room's sibling index picks its RoomData (15 in all).
    static readonly int[] rooms_per_level = { 3, 6, 10, 15 };

    static void BuildOffice()
    {
        Transform canvas = BuildCommon();
        // The main panel is the first window of the office's list.
        canvas.gameObject.AddComponent<Window>();
        AddWindows(canvas);
        Add<FurEditWindow>("FurEditWindow", canvas, false);
        Add<RoomDataPanel>("RoomDataPanel", canvas, false);
        Add<RoomDataPanelMouseController>("RoomDataPanelController");

        OfficeScene office = Add<OfficeScene>("LevelController");
        // The tutorial's panels, one a step group, each typing its lines.
        office.force_assist_root = new GameObject("force_assist", typeof(Canvas));
        office.force_assist_root.transform.SetParent(canvas, false);
        for (int i = 0; i < tutorial_panels; i++)
        {
            var panel = new GameObject("panel_" + i);
            panel.transform.SetParent(office.force_assist_root.transform, false);
            Add<MultiLanguageUIText>("lines", panel.transform).gameObject.AddComponent<TypeWriterText>();
            office.force_assist.Add(panel);
        }
        // The target marquee scrolls two copies of its text.
        office.scroll_text = Add<ScrollText>("scroll_text", canvas);
        office.scroll_text.texts = new List<MultiLanguageUIText> {
            Add<MultiLanguageUIText>("text_0", office.scroll_text.transform),
            Add<MultiLanguageUIText>("text_1", office.scroll_text.transform) };
        office.office_list = new OfficeModels[rooms_per_level.Length];
        for (int level = 0; level < rooms_per_level.Length; level++)
        {
            OfficeModels model = Add<OfficeModels>("office_" + level, null, false);
            model.Level = level;
            model.rooms_root = new GameObject("rooms");
            model.rooms_root.transform.SetParent(model.transform, false);
            model.rooms_root.SetActive(false);
            for (int i = 0; i < rooms_per_level[level]; i++)
            {
                Room room = Add<Room>("room_" + i, model.rooms_root.transform, false);
                room.way_to_coffee_points_obj = WayPoints("way_to_coffee", room.transform, 2);
                room.way_to_door_points_obj = WayPoints("way_to_door", room.transform, 1);
                room.door_points_obj = WayPoints("door", room.transform, 1);
                model.rooms.Add(room);
            }
            office.office_list[level] = model;
        }
        // Girls are named after their data ids; 15 and 16 are the tail the launch mode drops.
        for (int id = 0; id <= 16; id++)
        {
            office.girls.Add(Add<Girl>(id.ToString()));
        }
    }

    static GameObject WayPoints(string name, Transform parent, int count)
    {
        var root = new GameObject(name);
        root.transform.SetParent(parent, false);
        for (int i = 0; i < count; i++)
        {
            var point = new GameObject("point_" + i);
            point.tag = "way_point";
            point.transform.SetParent(root.transform, false);
        }
        return root;
    }
}
