using System;
using UnityEngine;
using UnityEngine.EventSystems;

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

    static void BuildTitle()
    {
        Transform canvas = BuildCommon();
        // Windows and dialogs are closed until their handlers open them.
        Add<MenuArchives>("MenuArchives", canvas, false);
        Add<NameYourCompany>("NameYourCompany", canvas, false);
        Add<StaffWindow>("StaffWindow", canvas, false);
        Add<bl_AllSettingsPro>("AllSettings", canvas, false);
        Add<MsgBox>("MsgBox", canvas, false);
        // The office's room panel controller is a LevelController field; in the title it sleeps.
        Add<RoomDataPanelMouseController>("RoomDataPanelController", null, false);
        Add<TitleSceneController>("LevelController");
    }
}
