// Stand-in for Unity Standard Assets' CarController: keeps the last driving inputs; the wheels touch the ground when a ray down from the car meets the terrain within their reach.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
        // How far above the ground the car's origin may be with its wheels still touching.
        private const float WheelReach = 0.5f;

        public bool BikeIsGrounded;

        private float steering;
        private float accel;
        private float footbrake;
        private float handbrake;

        public void Move(float steering, float accel, float footbrake, float handbrake)
        {
            this.steering = steering;
            this.accel = accel;
            this.footbrake = footbrake;
            this.handbrake = handbrake;
            CheckForWheelSpin();
        }

        public void CheckForWheelSpin()
        {
            RaycastHit ground;
            BikeIsGrounded = Physics.Raycast(transform.position, -Vector3.up, out ground, WheelReach);
        }
    }
}
