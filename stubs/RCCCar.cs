// Stand-ins for the car controller's behaviours: the game only turns them on and off (enabled), so
// they hold nothing else. No car is driven: the host moves it.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}

public class RCCCarCamera : MonoBehaviour
{
}

public class RCCCamManager : MonoBehaviour
{
}
