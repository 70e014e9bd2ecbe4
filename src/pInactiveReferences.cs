/*
 * Collects scene references in one component so other scripts can reach them: particle effects,
 * coin materials, one object per coin type, ten prize lists, and the objects for the cannon,
 * shields, dozer, tornado, umbrella, fence, pigmy meshes and events. It has no methods, so it only
 * stores what the inspector or other code assigns.
 */
using UnityEngine;
using System.Collections.Generic;

public class pInactiveReferences : MonoBehaviour
{
    public GameObject zombieHelper;
    public GameObject pfx_special_spawn;
    public GameObject pfx_karma_glow;
    public GameObject pfx_karmaShine;
    public GameObject pfx_portal;
    public GameObject pfx_groundImpact;
    public GameObject pfx_prizeSpawn;
    public GameObject pfx_prizeCollect;

    /// <summary>
    /// Coin materials kept here as well; pCoinState carries its own red and regular material pair,
    /// and both are assigned separately.
    /// </summary>
    public Material mat_red_coin;
    public Material mat_regular_coin;
    public Material mat_jungle_regular_coin;

    public GameObject coinSmall;

    /// <summary>
    /// Each coin type is its own field rather than an entry in a collection, so a new type needs a
    /// new field and an inspector assignment.
    /// </summary>
    public GameObject coinTypeBonus;
    public GameObject coinTypeXP;
    public GameObject coinTypeMagnet;
    public GameObject coinTypeKarma;
    public GameObject coinTypeBlitz;
    public GameObject coinTypeComet;
    public GameObject coinTypeSidePortal;
    public GameObject coinTypePrize;
    public GameObject coinTypePremium;
    public GameObject coinTypeJoker;
    public GameObject coinTypeBurnt;

    /// <summary>
    /// Ten separate lists instead of one nested collection, so code picks a prize tier by field
    /// name; the size of each list comes from the inspector.
    /// </summary>
    public List<GameObject> prizeOne;
    public List<GameObject> prizeTwo;
    public List<GameObject> prizeThree;
    public List<GameObject> prizeFour;
    public List<GameObject> prizeFive;
    public List<GameObject> prizeSix;
    public List<GameObject> prizeSeven;
    public List<GameObject> prizeEight;
    public List<GameObject> prizeNine;
    public List<GameObject> prizeTen;

    public GameObject PrizeBox;
    public GameObject collectZone;
    public GameObject deadZone;
    public GameObject cometFall;
    public GameObject coin25;
    public GameObject potion;
    public GameObject quakePlate;
    public GameObject cam;
    public GameObject quakePresence;

    public GameObject spinToken;

    /// <summary>
    /// Cannon parts: two meshes, left and right Max markers, a Mid marker, a source per side and
    /// the missile; three flares per side follow.
    /// </summary>
    public GameObject cannonRightMesh;
    public GameObject cannonLeftMesh;
    public GameObject cannonLeftMax;
    public GameObject cannonRightMax;
    public GameObject cannonMid;
    public GameObject cannonLeftSource;
    public GameObject cannonRightSource;
    public GameObject cannonMissile;

    public GameObject cannonFlareL1;
    public GameObject cannonFlareL2;
    public GameObject cannonFlareL3;
    public GameObject cannonFlareR1;
    public GameObject cannonFlareR2;
    public GameObject cannonFlareR3;

    public GameObject cannonSmoke;

    public GameObject cannonCoinFireEffect;

    /// <summary>
    /// Three shield objects per side, with one wall per side below.
    /// </summary>
    public GameObject shieldLeft1;
    public GameObject shieldLeft2;
    public GameObject shieldLeft3;

    public GameObject shieldRight1;
    public GameObject shieldRight2;
    public GameObject shieldRight3;

    public GameObject shieldLeftWall;
    public GameObject shieldRightWall;

    public GameObject dozerGlow;
    public GameObject dozerGlow1;
    public GameObject dozerGlow2;
    public GameObject tornado;

    public GameObject spirtLevel1;
    public GameObject spirtLevel2;
    public GameObject spirtLevel3;

    public GameObject portalCollectZone;
    public GameObject portalCoinFirWork;

    public GameObject dozer;
    public GameObject umbrella;
    public GameObject umbrellaLeftMax;
    public GameObject umbrellaRightMax;
    public GameObject umbrellaMid;
    public GameObject umbrellaLeftSource;
    public GameObject umbrellaRightSource;

    public GameObject fence;
    public GameObject jungleDoorFlare1;
    public GameObject jungleDoorFlare2;

    public GameObject pigmyMeshLeft;
    public GameObject pigmyMeshRight;

    public GameObject scienceEventPrefab;
    public GameObject scienceEventParticals;
    public GameObject concertEventPrefab;
    public GameObject concertEventParticals;

    /// <summary>
    /// eventPrize is the one plain GameObject array here; its length is whatever the inspector
    /// sets.
    /// </summary>
    public GameObject[] eventPrize;
    public GameObject eventParticles;
}
