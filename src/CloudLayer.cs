/*
 * Spawns and animates two sets of cloud objects: an inner set placed inside the map region and an
 * outer set scattered in a wider band around it. Start picks one random drift direction, prepares
 * any clouds already listed in the inspector, and then spawns new clouds by sampling random
 * positions until each is far enough from the others in its set. Every frame, Update sways the
 * inner clouds sideways and swings the outer clouds back and forth along the drift direction, but
 * only while the static cloudMovementFlag is true. The two cloud lists are the shared state that
 * spawning, spacing checks and animation all read.
 */
using System.Collections.Generic;
using UnityEngine;
public class CloudLayer : MonoBehaviour
{
    public float minLimit;
    public float maxLimit;
    public float cloudDefualtSize = 5;
    /// <summary>
    /// Target counts only: a cloud is skipped when no spaced-out position is found, so the lists
    /// can end up shorter.
    /// </summary>
    public int numberOfCloudOnMap = 30;
    public int numberOfCloudOutsideMap = 150;
    //Making region 
    [Range(0, 20)]
    public float region1Min_x_value;
    [Range(0, 20)]
    public float region1Max_x_value;
    [Range(0, 20)]
    public float region1Min_y_value;
    [Range(0, 20)]
    public float region1Max_y_value;
    [Range(0, 50)]
    public float region2Min_x_value;
    [Range(0, 50)]
    public float region2Max_x_value;
    [Range(0, 50)]
    public float region2Min_y_value;
    [Range(0, 50)]
    public float region2Max_y_value;
    /// <summary>
    /// Cached on the first Start, not randomised per frame. Update and GetResetPosition both depend
    /// on this vector, so SetRandomDirection must run before them.
    /// </summary>
    public Transform[] CloudContainers;
    public Transform cloudLayerTrans;
    public GameObject[] cloudPrefabs;
    public Vector3 cloudMovementDirection;
    public Vector3 perpendicularVector;
    [Header("cloud Paramter")]
    public float speedOfCloudMin;
    public float speedOfCloudMax;

    public float minFrequnecy;
    public float maxFrequnecy;
    public float minAmplitude;
    public float maxAmplitude;
    public float minmumDistaceBTcloud=0.5f;
    //map Outer limit
    public float mapOuterx;
    public float mapOutery;

    //for cloud outer thase 
    public float minimumDistBtcloudOutside=1f;
    public float minFrequnecyOutside;
    public float maxFrequnecyOutside;
    public float minAmplitudeOutside;
    public float maxAmplitudeOutside;
    /// <summary>
    /// Static, so the value is shared by every CloudLayer instance. Start clears it, and Update
    /// moves nothing until some other code sets it to true.
    /// </summary>
    public static bool cloudMovementFlag=false;
    public List<Cloud> cloudsOnMap;
    public List<Cloud> cloudOutsidemap;

    bool searchingPosition;

    /// <summary>
    /// A point counts as outside only when it lies strictly beyond ±mapOuterx or ±mapOutery. A
    /// point exactly on the boundary is still inside.
    /// </summary>
    bool IsOutsideMap(Vector3 point)
    {
        if (point.x > mapOuterx || point.x < -mapOuterx || point.y > mapOutery || point.y < -mapOutery)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Steps backward against the drift direction, one unit-length step at a time, until the point
    /// leaves the map. For example, with local position (0,0), direction (1,0) and mapOuterx 10,
    /// the steps run to -10, which is not beyond the edge, and stop at (-11,0,0).
    /// </summary>
    Vector3 GetResetPosition(Transform cloudTransform)
    {
        Vector3 position = cloudTransform.localPosition;
        while (!IsOutsideMap(position))
        {
            position += cloudMovementDirection * -1f;
        }
        return position;
    }
    /// <summary>
    /// When both minimums are zero, the point is sampled uniformly over the whole ±max rectangle.
    /// Otherwise rejection sampling keeps only points outside the inner ±min rectangle on at least
    /// one axis. For example, with min 10 and max 50, (5,30) is accepted because y &gt; 10.
    /// </summary>
    Vector3 GetRandomPosition(float minX, float maxX, float minY, float maxY)
    {
        if (minX == 0f && minY == 0f)
        {
            return new Vector3(Random.Range(-maxX, maxX), Random.Range(-maxY, maxY), 0f);
        }
        else
        {
            searchingPosition = true;
            while (searchingPosition)
            {
                Vector3 vectorP = new Vector3(Random.Range(-maxX, maxX), Random.Range(-maxY, maxY), 0f);
                if (vectorP.x > minX || vectorP.x < -minX || vectorP.y > minY || vectorP.y < -minY)
                {
                    searchingPosition = false;
                    return vectorP;
                }
            }
        }
        // Reached only if the sampling loop exits without returning.
        return Vector3.zero;
    }
    /// <summary>
    /// Compares squared distances so no square root is needed. Returns true on the first cloud
    /// within or exactly at the minimum distance, and false for an empty list. The outsideMap
    /// argument picks which list and which spacing value are used.
    /// </summary>
    bool IsTooCloseToOtherCloud(Vector3 point, bool outsideMap = false)
    {
        if (outsideMap)
        {
            for (int i = 0; i < cloudOutsidemap.Count; i++)
            {
                if ((Vector3.SqrMagnitude(point - cloudOutsidemap[i].cloudTrans.position) > minimumDistBtcloudOutside * minimumDistBtcloudOutside))
                {
                    continue;
                }
                else
                {
                    return true;
                }
            }
        }
        else
        {
            for (int i = 0; i < cloudsOnMap.Count; i++)
            {
                if ((Vector3.SqrMagnitude(point - cloudsOnMap[i].cloudTrans.position) > minmumDistaceBTcloud * minmumDistaceBTcloud))
                {
                    continue;
                }
                else
                {
                    return true;
                }
            }
        }
        return false;
    }
    void SetRandomDirection()
    {
        // Each component is drawn from ±1.414 and the vector is then normalised, so the drift
        // direction always has unit length in the XY plane.
        float directionRange = 1.414f;
        cloudMovementDirection = new Vector3(Random.Range(-directionRange, directionRange), Random.Range(-directionRange, directionRange), 0).normalized;
        // Crossing with forward gives the in-plane perpendicular vector. For example, direction
        // (1,0,0) yields (0,-1,0).
        perpendicularVector = Vector3.Cross(cloudMovementDirection, Vector3.forward).normalized;
    }
    /// <summary>
    /// Prepares only the outer clouds already in the list when Start runs. Clouds spawned
    /// afterwards are set up inline, so this call must come before the spawning loop.
    /// </summary>
    void InitOutsideClouds()
    {
        int index = 0;
        for (int count = cloudOutsidemap.Count; index < count; index++) { 
        cloudOutsidemap[index].startingPoint = cloudOutsidemap[index].cloudTrans.localPosition;
        cloudOutsidemap[index].speed = 0f;
        cloudOutsidemap[index].ferqunecy = Random.Range(minFrequnecyOutside, maxFrequnecyOutside);
        cloudOutsidemap[index].amplitude = Random.Range(minAmplitude, maxAmplitude);
        cloudOutsidemap[index].resetingPos= Vector3.zero;
        cloudOutsidemap[index].randomOffeset = Random.Range(0, 1f);
        }
    }
    void Update()
    {
        if (cloudMovementFlag)
        {
            for (int i = 0; i < cloudsOnMap.Count; i++) {
                // Adds a sine-shaped step scaled by deltaTime, so each inner cloud sways side to
                // side around its path. The random offset shifts the phase so the clouds do not
                // move in lockstep.
                cloudsOnMap[i].cloudTrans.localPosition += perpendicularVector* Mathf.Sin(cloudsOnMap[i].ferqunecy*Time.time + cloudsOnMap[i].randomOffeset)*cloudsOnMap[i].amplitude* Time.deltaTime;
            }
            int i2 = 0;
            for (int outSideMapValue = cloudOutsidemap.Count; i2 < outSideMapValue; i2++) {
                Vector3 tempNosition = cloudOutsidemap[i2].cloudTrans.localPosition;
                // The position is recomputed from the start point each frame rather than
                // accumulated, so outer clouds swing back and forth along the drift direction
                // within ±amplitude.
                cloudOutsidemap[i2].cloudTrans.localPosition = cloudOutsidemap[i2].startingPoint + cloudMovementDirection * Mathf.Sin(cloudOutsidemap[i2].ferqunecy * Time.time + cloudOutsidemap[i2].randomOffeset)*cloudOutsidemap[i2].amplitude;
                // If the new position falls inside the inner ±region2Min rectangle on both axes,
                // the cloud is put back where it was last frame.
                if(cloudOutsidemap[i2].cloudTrans.localPosition.x<region2Min_x_value)
                {
                    if(cloudOutsidemap[i2].cloudTrans.localPosition.x>-region2Min_x_value)
                    {
                        if(cloudOutsidemap[i2].cloudTrans.localPosition.y<region2Min_y_value)
                        {
                            if(cloudOutsidemap[i2].cloudTrans.localPosition.y>-region2Min_y_value)
                            {
                                cloudOutsidemap[i2].cloudTrans.localPosition = tempNosition;
                            }
                        }
                    }
                }
            }
        }
    }
    void Start()
    {
        // Start clears the flag, so the clouds stay still until it is set again.
        searchingPosition = true;
        cloudMovementFlag = false;
        // The direction is chosen first because GetResetPosition, called below, steps along it.
        SetRandomDirection();
        InitOutsideClouds();
        for (int i = 0; i < cloudsOnMap.Count; i++)
        {
            cloudsOnMap[i].startingPoint = cloudsOnMap[i].cloudTrans.localPosition;
            cloudsOnMap[i].speed = Random.Range(speedOfCloudMin, speedOfCloudMax);
            cloudsOnMap[i].ferqunecy = Random.Range(minFrequnecy, maxFrequnecy);
            cloudsOnMap[i].amplitude = Random.Range(minAmplitude, maxAmplitude);
            cloudsOnMap[i].resetingPos = GetResetPosition(cloudsOnMap[i].cloudTrans);
            cloudsOnMap[i].randomOffeset = Random.Range(0, 1f);
        }
        for (int cloudIndex = 0; cloudIndex < numberOfCloudOnMap; cloudIndex++)
        {
            Vector3 position = GetRandomPosition(region1Min_x_value, region1Max_x_value, region1Min_y_value, region1Max_y_value);
            int attempts = 50;
            // An initial sample plus up to 51 resamples. Once the counter drops below zero, the
            // cloud is not spawned.
            while (IsTooCloseToOtherCloud(position, false) && attempts >= 0)
            {
                attempts -= 1;
                position = GetRandomPosition(region1Min_x_value, region1Max_x_value, region1Min_y_value, region1Max_y_value);
            }
            if (attempts >= 0)
            {
                Transform cloudObject = Instantiate(cloudPrefabs[Random.Range(0, cloudPrefabs.Length)], position, Quaternion.identity).transform;
                cloudObject.parent = cloudLayerTrans;
                // Inner clouds are drawn smaller. With the default size 5, the scale lands between
                // about 2.97 and 3.63.
                cloudObject.localScale = new Vector3(cloudDefualtSize, cloudDefualtSize, cloudDefualtSize) * (Random.Range(0.9f, 1.1f) * 0.66f);
                // The local position is reassigned after parenting so the sampled point is
                // relative to cloudLayerTrans rather than world space.
                cloudObject.localPosition = position;
                Cloud cloud = new Cloud();
                cloud.cloudTrans = cloudObject;
                cloud.startingPoint = cloudObject.localPosition;
                cloud.speed = Random.Range(speedOfCloudMin, speedOfCloudMax);
                cloud.ferqunecy = Random.Range(minFrequnecy, maxFrequnecy);
                cloud.amplitude = Random.Range(minAmplitude, maxAmplitude);
                cloud.resetingPos = GetResetPosition(cloudObject);
                cloud.randomOffeset = Random.Range(0, 1f);
                cloudsOnMap.Add(cloud);
            }
        }
        for (int outsideIndex = 0; outsideIndex < numberOfCloudOutsideMap; outsideIndex++)
        {
            Vector3 outsidePosition = GetRandomPosition(region2Min_x_value, region2Max_x_value, region2Min_y_value, region2Max_y_value);
            // The outer band allows more attempts (up to 91 resamples) before a cloud is dropped.
            int attempts = 90;
            while (IsTooCloseToOtherCloud(outsidePosition, true) && attempts >= 0)
            {
                attempts -= 1;
                outsidePosition = GetRandomPosition(region2Min_x_value, region2Max_x_value, region2Min_y_value, region2Max_y_value) ;
            }
            if (attempts >= 0)
            {
                Transform cloudObject = Instantiate(cloudPrefabs[Random.Range(0, cloudPrefabs.Length)], outsidePosition, Quaternion.identity).transform;
                cloudObject.parent = cloudLayerTrans;
                cloudObject.localScale = new Vector3(cloudDefualtSize, cloudDefualtSize, cloudDefualtSize) * (Random.Range(0.9f, 1.1f));
                cloudObject.localPosition = outsidePosition;
                Cloud outsideCloud = new Cloud();
                outsideCloud.cloudTrans = cloudObject;
                outsideCloud.startingPoint = cloudObject.localPosition;
                // Outer clouds get zero speed and a zero reset position. Update moves them only
                // through the oscillation about startingPoint.
                outsideCloud.speed = 0;
                outsideCloud.ferqunecy = Random.Range(minFrequnecyOutside, maxFrequnecyOutside);
                outsideCloud.amplitude = Random.Range(minAmplitude, maxAmplitude);
                outsideCloud.resetingPos= Vector3.zero;
                outsideCloud.randomOffeset = Random.Range(0, 1f);
                cloudOutsidemap.Add(outsideCloud);
            }
        }
    }
}
