// Stand-in for the car-controller package's settings, not the package: the two steering switches
// that the menu sets.
public class RCC_Settings
{
    public static RCC_Settings Instance { get; } = new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
