using UnityEngine;

/// <summary>
/// Rides ahead of the craft from the run start and spawns a hurdle and a point each spacing it
/// travels, inside gameplayScript's boundaryValue_* fields.
/// </summary>
public class PlatformGenerator : MonoBehaviour
{
    public static PlatformGenerator instance;
    public GameObject hurdle, point;
    public GameObject hurdleCloneObject, pointCloneObject;
    public GameObject previousHurdle;
    public float spacing;
    private float nextSpawnZ;

    private void Awake()
    {
        instance = this;
    }

    // gameplayScript calls this again on restart.
    public void Start()
    {
        nextSpawnZ = transform.position.z;
    }

    void Update()
    {
        if (transform.position.z > nextSpawnZ)
            return;
        nextSpawnZ = transform.position.z - spacing;
        previousHurdle = spawn(hurdle, hurdleCloneObject, transform.position.z);
        spawn(point, pointCloneObject, transform.position.z - spacing / 2);
    }

    GameObject spawn(GameObject prefab, GameObject parent, float z)
    {
        var game = gameplayScript.instance;
        var position = new Vector3(Random.Range(game.boundaryValue_negativeX, game.boundaryValue_positiveX), Random.Range(game.boundaryValue_negativeY, game.boundaryValue_positiveY), z);
        return Instantiate(prefab, position, Quaternion.identity, parent.transform);
    }
}
