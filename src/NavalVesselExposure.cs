/*
 * Builds, clears or inspects a vessel's exposure data at edit time, using inspector flags as
 * one-shot buttons that Update resets before acting. Each frame it handles the flags in a fixed
 * order: clear, then the inertia tensor copy, then the rebuild. A rebuild casts a grid of rays
 * sideways at the hull and stores each hit in the vessel's local space, along with a copy mirrored
 * across x. OnDrawGizmosSelected then draws the stored points as spheres.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class NavalVesselExposure : MonoBehaviour
{
	public bool updateExposureData;

    public bool clearExposureData;

	public bool calculateInertialTensor;

	public NavalVesselControl navalVessel;

    public LayerMask navalVesselLayer;

    public Vector3 inertialSensor;

    void Update()
    {
        if (clearExposureData)
        {
            clearExposureData = false;

            // Setting the data to null makes the gizmo drawing return early.
            if (navalVessel.exposureData != null)
            {
                navalVessel.exposureData.exposureSlices.Clear();

                navalVessel.exposureData = null;
            }
        }

        if (calculateInertialTensor)
        {
            calculateInertialTensor = false;

            // Copies the tensor the rigidbody currently holds into the vessel's stored fields.
            navalVessel.calculatedInertialTensor = navalVessel.thisRigidbody.inertiaTensor;

            navalVessel.calculateeInertialTensorRotation = navalVessel.thisRigidbody.inertiaTensorRotation;

            print(navalVessel.calculatedInertialTensor);

            print (navalVessel.calculateeInertialTensorRotation.eulerAngles);
        }

        if (updateExposureData)
        {
            updateExposureData = false;

            if (navalVessel.exposureData == null)
            {
                navalVessel.exposureData = new ExpsoureData();
            }

            ExpsoureData _exposureData = navalVessel.exposureData;

            float _exposureResolution = navalVessel.exposureResolution;

            // Adding 0.5 before rounding gives at least the needed count; for example, a length of
            // 10.2 at resolution 1 gives 10.7, which rounds to 11 columns.
            int _horizontalVesselPieces = Mathf.RoundToInt (navalVessel.vesselLength / _exposureResolution + 0.5f);

            int _verticalVesselPieces = Mathf.RoundToInt (navalVessel.vesselHeight / _exposureResolution + 0.5f);

            // Replaces any earlier slices, so a rebuild does not need a clear first.
            navalVessel.exposureData.exposureSlices = new List<ExposureSliceData>();

            Transform _navalVesselTransform = navalVessel.thisTransform;

            Vector3 _right = _navalVesselTransform.right;

            Vector3 _forward = _navalVesselTransform.forward;

            Vector3 _up = _navalVesselTransform.up;

            float _vesselLength = navalVessel.vesselLength;

            float _vesselWidth = navalVessel.vesselWidth;

            float _vesselHeight = navalVessel.vesselHeight;

            for (int i = 0; i < _verticalVesselPieces; i++)
            {
				bool _radiusGreater_0 = false;

                ExposureSliceData _exposureSliceData = new ExposureSliceData();

                _exposureSliceData.exposureSliceVertices = new List<Vector3>();

                for (int j = 0; j < _horizontalVesselPieces; j++)
                {
                    // Steps from the stern-bottom corner by j columns forward and i rows up,
                    // starting 1 unit outside the right side of the hull.
                    Vector3 _scanOrigin = _navalVesselTransform.position - (_forward * (_vesselLength / 2f - j * _exposureResolution))
                        - (_up * (_vesselHeight / 2f - i * _exposureResolution)) + (_right * ( _vesselWidth / 2f + 1f));

                    RaycastHit _exposureHitData;

                    // Only the first hit on the layer counts; if it belongs to another root
                    // object, that grid point adds no vertex.
                    if(Physics.Raycast (_scanOrigin, -_right, out _exposureHitData, 2f * _vesselWidth, navalVesselLayer.value)
                        && _exposureHitData.collider.transform.root == _navalVesselTransform)
                    {
						_radiusGreater_0 = true;

                        Vector3 _vertexPosition = _navalVesselTransform.InverseTransformPoint (_exposureHitData.point);

                        _exposureSliceData.exposureSliceVertices.Add (_vertexPosition);

						// Adds a copy with local x negated, giving a matching point on the
						// opposite side.
						_vertexPosition = new Vector3(-_vertexPosition.x, _vertexPosition.y, _vertexPosition.z);

						_exposureSliceData.exposureSliceVertices.Add (_vertexPosition);
                    }
                }

                // Rows with no hits are skipped, so a slice's index does not equal its row number.
                if (_radiusGreater_0)
                {
                    _exposureData.exposureSlices.Add(_exposureSliceData);
                }
            }
        }
    }

    void OnDrawGizmosSelected()
    {
        if (navalVessel == null || navalVessel.exposureData == null || navalVessel.exposureData.exposureSlices == null)
        {
            return;
        }

        for (int i = 0; i < navalVessel.exposureData.exposureSlices.Count; i++)
        {
            for (int j = 0; j < navalVessel.exposureData.exposureSlices[i].exposureSliceVertices.Count; j++)
            {
                Gizmos.DrawSphere(transform.TransformPoint(navalVessel.exposureData.exposureSlices[i].exposureSliceVertices[j]), 0.25f);
            }
        }
    }
}
