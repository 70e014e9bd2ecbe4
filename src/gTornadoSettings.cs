/*
 * Fills a fixed table of twelve tornado presets, indexed 0 to 11, whose values grow with the
 * index. initialize writes every listed field of every entry. Reading the table before it runs
 * gives no preset values, and running it again rewrites the same numbers. Sphere scale, xRange and
 * spirtCount rise step by step, while duration, destroytime and shereHeight are identical across
 * all twelve.
 */
using UnityEngine;

public  static class gTornadoSettings
{
	/// <summary>
	/// The length of 12 matches the indices 0 to 11 that initialize fills. A longer array would
	/// leave extra entries unset, and a shorter one would make initialize throw an
	/// IndexOutOfRangeException.
	/// </summary>
	public static mTornado[] tornadoList = new mTornado[12];
    public static void initialize() {
        // Entry 0 has the smallest sphere scale, 0.3, and the only xRange of 0 in the table.
        tornadoList[0].sphereScale = new Vector3(0.3f, 0.3f, 0.3f);
        tornadoList[0].pushColliderPosition = new Vector3(-2.8f, 5f, -2f);
        tornadoList[0].shereHeight = -0.8f;
        // Every entry uses duration 3.0 and destroytime 4.0, so destroytime exceeds duration by
        // 1.0 throughout.
        tornadoList[0].duration = 3.0f;
        tornadoList[0].xRange = 0f;
        tornadoList[0].destroytime = 4.0f;
        tornadoList[0].pushColliderScale = new Vector3(3f, 10f, 0.1f);
        tornadoList[0].spirtCount = 1;

        // From here, sphereScale climbs by 0.1 per entry up to 1.3 at entry 10, then jumps by 0.2
        // to 1.5 at entry 11.
        tornadoList[1].sphereScale = new Vector3(0.4f, 0.4f, 0.4f);
        tornadoList[1].pushColliderPosition = new Vector3(-2.8f, 5f, -2f);
        tornadoList[1].shereHeight = -0.8f;
        tornadoList[1].duration = 3.0f;
        tornadoList[1].destroytime = 4.0f;
        // xRange grows unevenly: 0.2, 0.3 and 0.4 first, then steps of 0.2 up to 1.2 at entry 7,
        // then steps of 0.4 up to 2.4 at entry 10, and finally 3 at entry 11.
        tornadoList[1].xRange = 0.2f;
        tornadoList[1].pushColliderScale = new Vector3(3f, 10f, 0.1f);
        tornadoList[1].spirtCount = 1;

        tornadoList[2].sphereScale = new Vector3(0.5f, 0.5f, 0.5f);
        tornadoList[2].pushColliderPosition = new Vector3(-2.8f, 5f, -2f);
        tornadoList[2].shereHeight = -0.8f;
        tornadoList[2].duration = 3.0f;
        tornadoList[2].destroytime = 4.0f;
        tornadoList[2].xRange = 0.3f;
        tornadoList[2].pushColliderScale = new Vector3(3f, 10f, 0.1f);
        tornadoList[2].spirtCount = 1;

        tornadoList[3].sphereScale = new Vector3(0.6f, 0.6f, 0.6f);
        tornadoList[3].pushColliderPosition = new Vector3(-2.8f, 5f, -2f);
        tornadoList[3].shereHeight = -0.8f;
        tornadoList[3].duration = 3.0f;
        tornadoList[3].destroytime = 4.0f;
        tornadoList[3].xRange = 0.4f;
        tornadoList[3].pushColliderScale = new Vector3(3f, 10f, 0.1f);
        tornadoList[3].spirtCount = 1;

        tornadoList[4].sphereScale = new Vector3(0.7f, 0.7f, 0.7f);
        tornadoList[4].pushColliderPosition = new Vector3(-2.8f, 5f, -2f);
        tornadoList[4].shereHeight = -0.8f;
        tornadoList[4].duration = 3.0f;
        tornadoList[4].destroytime = 4.0f;
        tornadoList[4].xRange = 0.6f;
        tornadoList[4].pushColliderScale = new Vector3(3f, 10f, 0.1f);
        // spirtCount rises to 2 here. Entries 0 to 3 use 1, entries 4 to 7 use 2, and entries 8 to
        // 11 use 3.
        tornadoList[4].spirtCount = 2;

        tornadoList[5].sphereScale = new Vector3(0.8f, 0.8f, 0.8f);
        tornadoList[5].pushColliderPosition = new Vector3(-2.8f, 5f, -2f);
        tornadoList[5].shereHeight = -0.8f;
        tornadoList[5].duration = 3.0f;
        tornadoList[5].destroytime = 4.0f;
        tornadoList[5].xRange = 0.8f;
        tornadoList[5].pushColliderScale = new Vector3(3f, 10f, 0.1f);
        tornadoList[5].spirtCount = 2;

        tornadoList[6].sphereScale = new Vector3(0.9f, 0.9f, 0.9f);
        tornadoList[6].pushColliderPosition = new Vector3(-2.8f, 5f, -2f);
        tornadoList[6].shereHeight = -0.8f;
        tornadoList[6].duration = 3.0f;
        tornadoList[6].destroytime = 4.0f;
        tornadoList[6].xRange = 1f;
        tornadoList[6].pushColliderScale = new Vector3(3f, 10f, 0.1f);
        tornadoList[6].spirtCount = 2;

        tornadoList[7].sphereScale = new Vector3(1f, 1f, 1f);
        tornadoList[7].pushColliderPosition = new Vector3(-2.8f, 5f, -2f);
        tornadoList[7].shereHeight = -0.8f;
        tornadoList[7].duration = 3.0f;
        tornadoList[7].destroytime = 4.0f;
        tornadoList[7].xRange = 1.2f;
        tornadoList[7].pushColliderScale = new Vector3(3f, 10f, 0.1f);
        tornadoList[7].spirtCount = 2;

        tornadoList[8].sphereScale = new Vector3(1.1f, 1.1f, 1.1f);
        tornadoList[8].pushColliderPosition = new Vector3(-2.8f, 5f, -2f);
        tornadoList[8].shereHeight = -0.8f;
        tornadoList[8].duration = 3.0f;
        tornadoList[8].destroytime = 4.0f;
        tornadoList[8].xRange = 1.6f;
        tornadoList[8].pushColliderScale = new Vector3(3f, 10f, 0.1f);
        tornadoList[8].spirtCount = 3;


        tornadoList[9].sphereScale = new Vector3(1.2f, 1.2f, 1.2f);
        tornadoList[9].pushColliderPosition = new Vector3(-2.8f, 5f, -2f);
        tornadoList[9].shereHeight = -0.8f;
        tornadoList[9].duration = 3.0f;
        tornadoList[9].destroytime = 4.0f;
        tornadoList[9].xRange = 2f;
        tornadoList[9].pushColliderScale = new Vector3(3f, 10f, 0.1f);
        tornadoList[9].spirtCount = 3;


        tornadoList[10].sphereScale = new Vector3(1.3f, 1.3f, 1.3f);
        tornadoList[10].pushColliderPosition = new Vector3(-2.8f, 5f, -2f);
        tornadoList[10].shereHeight = -0.8f;
        tornadoList[10].duration = 3.0f;
        tornadoList[10].destroytime = 4.0f;
        tornadoList[10].xRange = 2.4f;
        tornadoList[10].pushColliderScale = new Vector3(3f, 10f, 0.1f);
        tornadoList[10].spirtCount = 3;


        // Entry 11 is the only preset with different push-collider values. Its position drops to y
        // 4 and z -2.2, and its z scale triples from 0.1 to 0.3.
        tornadoList[11].sphereScale = new Vector3(1.5f, 1.5f, 1.5f);
        tornadoList[11].pushColliderPosition = new Vector3(-2.8f, 4f, -2.2f);
        tornadoList[11].shereHeight = -0.8f;
        tornadoList[11].duration = 3.0f;
        tornadoList[11].destroytime = 4.0f;
        tornadoList[11].xRange = 3f;
        tornadoList[11].pushColliderScale = new Vector3(3f, 10f, 0.3f);
        tornadoList[11].spirtCount = 3;
    }
}
