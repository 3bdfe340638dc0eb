/// <summary>
/// Kind of a furniture piece; suits are made of these kinds.
/// </summary>
public enum FurnitureType
{
    椅子,
    凳子,
    沙发,
    床,
    床头柜,
    立灯,
    茶几,
    盆栽,
    海报壁画,
    桌子,
    壁架,
    电视,
    音响,
    书架,
    健身器材,
    玩偶,
    梳妆柜,
    壁镜,
    挂饰,
    直播用桌,
    背景布,
    空调,
    壁灯,
    地毯,
    衣柜,
    饮水机,
    落地镜,
}
