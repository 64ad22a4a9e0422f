using UnityEngine;

/// <summary>
/// The intro camera turn on RCC_CAM: turns like rotating until Go_Cars.lala_4 disables it at GO.
/// </summary>
public class camrotation : rotating {

}
