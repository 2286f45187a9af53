/*
 * Holds scene-assigned prefabs, effects, materials and transforms; GamePlayR reads weapons, maps
 * and decoy from it and passes them to the managers.
 */
using UnityEngine;
public class GameResR : MonoBehaviour
{
    public GameObject[] weapons;
    public GameObject[] maps;
    public GameObject hitWallEffect;
    public GameObject bloodOutEffectGreen;
    public GameObject bloodOutEffectRed;
    public GameObject playerbloodOutEffect;
    public ParticleSystem fireEffect;
    public GameObject zombieDieExplosion;
    public GameObject decoy;
    public Material skybox1;
    public Material skybox2;
    public Transform lineEf;
    public Transform bombalone;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public static string c = "ZT";
    /// <summary>
    /// Writes a log line when this holder is destroyed.
    /// </summary>
    void OnDestroy()
    {
        Debug.Log("GameResR Destroy");
    }
}
