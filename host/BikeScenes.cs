// The bike's part of the game scene: the bike with its own controller, body and clips, the seat the
// rider sits on, the terrain under it, and the ranger's one transform that the bike measures from.
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

public static partial class Scenes
{
    /// <summary>Terrain sits on this layer, the one BikeMain's rays look for.</summary>
    const int TerrainLayer = 8;

    static void Bike()
    {
        GameObject obj = Obj("Bike", null, typeof(CarController), typeof(Rigidbody), typeof(Animation), typeof(BikeMain));
        BikeMain bike = obj.GetComponent<BikeMain>();
        bike.BikeTransform = obj.transform;
        bike.CarController = obj.GetComponent<CarController>();
        bike.BikeRigidBody = obj.GetComponent<Rigidbody>();
        bike.BikeAnimation = obj.GetComponent<Animation>();
        Transform seat = new GameObject("BikeRidePo").transform;
        seat.parent = obj.transform;
        seat.localPosition = Vector3.up;
        bike.BikeRidePoTrans = bike.HumanBikeRidePo = seat;
        bike.HumanSmoothFollowDistance = 3f;
        // The re-entry countdown shows only after a dismount.
        bike.EnterCounterObj = new GameObject("EnterCounter");
        bike.EnterCounterObj.SetActive(false);
        // Only Ice Age shows the skidoo (BikeMain.Restart).
        bike.SkidooObj = new GameObject("Skidoo");
        bike.SkidooObj.SetActive(false);
        bike.TerrainLayerMask = 1 << TerrainLayer;
        // The ground the bike stands on at its title's start pose (BikeMain.Restart places the pose).
        bike.BikeStartTransform = new GameObject("BikeStart").transform;
        GameObject terrain = Obj("Terrain", null, typeof(Collider));
        terrain.layer = TerrainLayer;
        terrain.transform.parent = bike.BikeStartTransform;
        terrain.transform.localPosition = Vector3.down * 0.3f;
        // The landing clip runs past the 1.3 s at which the rider is back on foot.
        Animation.ClipLengths["AssassinSomersualtLand"] = 1.5f;

        Transform ranger = GameObject.Find("Ranger").transform;
        ranger.GetComponent<AIHumanCharacterController>().HumanTransform = ranger;
        GameObject.Find("SceneController").GetComponent<SceneController>().RangerTransform = ranger;
    }
}
