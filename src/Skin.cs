/// <summary>
/// Serializable, so the outfit list can be edited in the Inspector on skinsController.
/// </summary>
[System.Serializable]
public class Skin {
    public string skinName;
    public int skinNumber;
}
