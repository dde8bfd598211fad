using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Rewired;

#if UNITY_PURCHASING
using UnityEngine.Purchasing;
#endif

public class SceneController : MonoBehaviour
{
    public bool GamePaused;
    public bool RangerCanRun = true;
	public float RangerSeeDistance;
	public float AnimalTooFarDistance;
	public float AnimalTooCloseDistance;
	public bool HighestVersion;
	public bool ShadowsOn;
	public bool MobileVersion;
	public int HumanSpawnMax;
	public Transform[] HumanSpawnTransform;
	public bool[] SpawnOccupied;
	public Transform[] Safari4x4SpawnTransform;
	public int SafariSpawnMin;
	public int SafariSpawnMax;
	public int SafariLocalSpawnMax;
	public Transform[] SafariSpawnTransform;
	public int DinoSpawnMin;
	public int DinoSpawnMax;
	public int DinoLocalSpawnMax;
	public Transform[] DinoSpawnTransform;
	public int IceAgeSpawnMin;
	public int IceAgeSpawnMax;
	public int IceAgeLocalSpawnMax;
    public Transform[] IceAgeSpawnTransform;
    public Transform[] BrontosaurusTransform;
    public Transform[] SafariBrontosaurusTransform;
    public int CrocSpawnMin;
    public int CrocSpawnMax;
    public Transform[] CrocSpawnTransform;
    public int DinoSafariSpawnMax;
    public Transform[] DinoSafariSpawnTransform;
    public int ZombieSafariSpawnMin;
    public int ZombieSafariSpawnMax;
    public Transform[] ZombieSafariSpawnTransform;
    public int HiveSpawnMax;
    public Transform[] HiveSpawnTransform;
    public bool[] HiveUsed;
    public Transform[] HivesTransform;
    public int HiveBeeSpawnMax;
    public Transform[] HivesBeeTransform;
    public int SafeAreaMax;
    public Transform[] SafeAreaTransform;
    public float[] SafeAreaSize;
    public Transform RangerTransform;
    public Transform RangerHipsTransform;
    public Transform HumanSub;
    int iLoop;
    public bool RangerDead;
    public Transform KillTransform;
    public Transform InsectorsaurusFlyDestTransform;
    public Transform InsectorsaurusSpawnTransform;
    public Transform BeeFlyDestTransform;
    public Transform BeeSpawnTransform;
    public Transform MallardFlyDestTransform;
    public Transform MallardSpawnTransform;
    public Transform RaptorSpawnTransform;
    public Transform VelociraptorSpawnTransform;
    int SpawnPointNo;
    int InfiniteLoopCount;
    public int InsectorsaurusDeadCount;
    public int BeeDeadCount;
    public int MallardDeadCount;
    public int RaptorDeadCount;
    public int VelociraptorDeadCount;
    public int MonkeyNo;
    public int[] MonkeyPrevBranchNo;
    public int BranchSpawnMax;
    public Transform[] BranchSpawnTransform;
    public Transform[] MonkeyTransform;
    public bool[] MonkeyBranchUsed;
    public int MeerkatNo;
    public int[] MeerkatPrevMoundNo;
    public int MeerkatSpawnMax;
    public Transform[] MeerkatSpawnTransform;
    public Transform[] MeerkatTransform;
    public bool[] MeerkatMoundUsed;
    public int FlamingoSpawnMax;
    public Transform[] FlamingoSpawnTransform;
    public Transform[] Flamingo4x4SafariSpawnTransform;
    public Transform FlamingoDest;
    public int CanyonSpawnMax;
    public Transform[] CanyonSpawnTransform;
    public bool[] CanyonSpawnUsed;
    public int CanyonSvannahMax;
    public Transform[] CanyonSvannahTransform;
    public Transform[] ProxMineTrans;
    public Transform GasCanisterTrans;
    public GameObject AnimalsObj;
    public MainLoop MainLoop;

    void Awake()
    {
        GamePaused = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        if (MainLoop != null)
        {
            if (MainLoop.DinoSafariGame || MainLoop.Safari4x4Game)
            {
                iLoop = 0;
                while (iLoop < 22)
                {
                    FlamingoSpawnTransform[iLoop] = Flamingo4x4SafariSpawnTransform[iLoop];
                    ++iLoop;
                }
                iLoop = 0;
                while (iLoop < 130)
                {
                    DinoLocalSpawnMax = 130;
                    SafariLocalSpawnMax = 130;
                    HumanSpawnMax = 130;
                    DinoSpawnTransform[iLoop] = Safari4x4SpawnTransform[iLoop];
                    SafariSpawnTransform[iLoop] = Safari4x4SpawnTransform[iLoop];
                    HumanSpawnTransform[iLoop] = Safari4x4SpawnTransform[iLoop];
                    ++iLoop;
                }
            }
        }   
    }

    public void MallardDie()
    {
        ++MallardDeadCount;
        if (MallardDeadCount >= 3)
        {
            NewMallardSpawn();
            NewMallardDest();
        }
    }

    public void InsectorsaurusDie()
    {
        ++InsectorsaurusDeadCount;
        if (InsectorsaurusDeadCount >= 3)
        {
            NewInsectorsaurusSpawn();
            NewInsectorsaurusDest();
        }
    }

    public void BeeDie()
    {
        ++BeeDeadCount;
        if (BeeDeadCount >= 5)
        {
            NewBeeSpawn();
            NewBeeDest();
        }
    }

    public void RaptorDie()
    {
        ++RaptorDeadCount;
        if (RaptorDeadCount >= 3)
        {
            RaptorDeadCount = 0;
        }
    }

    public void VelociraptorDie()
    {
        ++VelociraptorDeadCount;
        if (VelociraptorDeadCount >= 3)
        {
            VelociraptorDeadCount = 0;
        }
    }

    public void NewInsectorsaurusHives()
    {
        iLoop = 0;
        while (iLoop < HiveSpawnMax)
        {
            HiveUsed[iLoop] = false;
            ++iLoop;
        }
        iLoop = 0;
        while (iLoop < 10)
        {
            SpawnPointNo = Random.Range(0, HiveSpawnMax);
            InfiniteLoopCount = 0;
            while(HiveUsed[SpawnPointNo])
            {
                SpawnPointNo = Random.Range(0, HiveSpawnMax);
                ++InfiniteLoopCount;
                if (InfiniteLoopCount > 15)
                    break;
            }
            HivesTransform[iLoop].position = HiveSpawnTransform[SpawnPointNo].position;
            HiveUsed[SpawnPointNo] = true;
            ++iLoop;
        }
    }

    public void NewMallardSpawn()
    {
        InfiniteLoopCount = 0;
        MallardSpawnTransform.position = DinoSpawnTransform[Random.Range(0, DinoLocalSpawnMax)].position;
        while (Vector3.Distance(RangerTransform.position, MallardSpawnTransform.position) < 128f)
        {
            MallardSpawnTransform.position = DinoSpawnTransform[Random.Range(0, DinoLocalSpawnMax)].position;
            ++InfiniteLoopCount;
            if (InfiniteLoopCount > 15)
                break;
        }
        MallardDeadCount = 0;
    }

    public void NewMallardDest()
    {
        MallardFlyDestTransform.position = DinoSpawnTransform[Random.Range(0, DinoLocalSpawnMax)].position;
    }

    public void NewInsectorsaurusSpawn()
    {
        InfiniteLoopCount = 0;
        InsectorsaurusSpawnTransform.position = DinoSpawnTransform[Random.Range(0, DinoLocalSpawnMax)].position;
        while (Vector3.Distance(RangerTransform.position, InsectorsaurusSpawnTransform.position) < 128f)
        {
            InsectorsaurusSpawnTransform.position = DinoSpawnTransform[Random.Range(0, DinoLocalSpawnMax)].position;
            ++InfiniteLoopCount;
            if (InfiniteLoopCount > 15)
                break;
        }
        InsectorsaurusDeadCount = 0;
    }

    public void NewInsectorsaurusDest()
    {
        InsectorsaurusFlyDestTransform.position = DinoSpawnTransform[Random.Range(0, DinoLocalSpawnMax)].position;
    }

    public void NewBeeSpawn()
    {
        InfiniteLoopCount = 0;
        BeeSpawnTransform.position = HumanSpawnTransform[Random.Range(SafariSpawnMin, SafariSpawnMax)].position;
        while (Vector3.Distance(RangerTransform.position, BeeSpawnTransform.position) < 128f)
        {
            BeeSpawnTransform.position = HumanSpawnTransform[Random.Range(SafariSpawnMin, SafariSpawnMax)].position;
            ++InfiniteLoopCount;
            if (InfiniteLoopCount > 15)
                break;
        }
        BeeDeadCount = 0;
    }

    public void NewBeeDest()
    {
        BeeFlyDestTransform.position = HumanSpawnTransform[Random.Range(SafariSpawnMin, SafariSpawnMax)].position;
    }

    public void NewSpawn()
    {
        InfiniteLoopCount = 0;
        RaptorSpawnTransform.position = DinoSpawnTransform[Random.Range(0, DinoLocalSpawnMax)].position;
        while (Vector3.Distance(RangerTransform.position, RaptorSpawnTransform.position) < 128f)
        {
            RaptorSpawnTransform.position = DinoSpawnTransform[Random.Range(0, DinoLocalSpawnMax)].position;
            ++InfiniteLoopCount;
            if (InfiniteLoopCount > 15)
                break;
        }
    }

    public void NewVelociraptorSpawn()
    {
        InfiniteLoopCount = 0;
        VelociraptorSpawnTransform.position = DinoSpawnTransform[Random.Range(0, DinoLocalSpawnMax)].position;
        while(Vector3.Distance(RangerTransform.position, VelociraptorSpawnTransform.position) < 128f)
        {
            VelociraptorSpawnTransform.position = DinoSpawnTransform[Random.Range(0, DinoLocalSpawnMax)].position;
            ++InfiniteLoopCount;
            if (InfiniteLoopCount > 15)
                break;
        }
    }

    public void NewMonkeySpawn()
    {
        SpawnPointNo = Random.Range(0, BranchSpawnMax);
        MonkeyTransform[MonkeyNo].position = BranchSpawnTransform[SpawnPointNo].position;
        SpawnPointNo = Random.Range(0, BranchSpawnMax);
        MonkeyTransform[MonkeyNo].position = BranchSpawnTransform[SpawnPointNo].position;
        MonkeyTransform[MonkeyNo].rotation = BranchSpawnTransform[SpawnPointNo].rotation;
        MonkeyBranchUsed[MonkeyPrevBranchNo[MonkeyNo]] = false;
        MonkeyBranchUsed[SpawnPointNo] = true;
        MonkeyPrevBranchNo[MonkeyNo] = SpawnPointNo;
    }

    public void NewMeerkatSpawn()
    {
        SpawnPointNo = Random.Range(0, MeerkatSpawnMax);
        MeerkatTransform[MeerkatNo].position = MeerkatSpawnTransform[SpawnPointNo].position;
        SpawnPointNo = Random.Range(0, MeerkatSpawnMax);
        MeerkatTransform[MeerkatNo].position = MeerkatSpawnTransform[SpawnPointNo].position;
        MeerkatTransform[MeerkatNo].rotation = MeerkatSpawnTransform[SpawnPointNo].rotation;
        MeerkatMoundUsed[MeerkatPrevMoundNo[MeerkatNo]] = false;
        MeerkatMoundUsed[SpawnPointNo] = true;
        MeerkatPrevMoundNo[MeerkatNo] = SpawnPointNo;
    }
}
