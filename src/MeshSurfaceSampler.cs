/*
 * Collects triangles in world space, either one at a time or from a mesh placed by its owner's
 * transform, into a shared vertex list and an index list read in groups of three. On the first
 * query after any addition, it computes each triangle's area, stores the sum in TotalArea and
 * divides each area by that sum. GetRandomPoint then picks a triangle by these weights and a
 * uniform point inside it, so points spread evenly by surface area.
 */
using System.Collections.Generic;
using UnityEngine;

public class MeshSurfaceSampler
{
    private System.Collections.Generic.List<int> triangles = new System.Collections.Generic.List<int>();
    private float[] triangleWeights;
    public float TotalArea;
    private System.Collections.Generic.List<UnityEngine.Vector3> vertices = new System.Collections.Generic.List<UnityEngine.Vector3>();
    private bool isCalculated;

    public float GetArea()
    {
        this.EnsureCalculated();
        return this.TotalArea;
    }

    private static UnityEngine.Vector3 RandomPointInTriangle(UnityEngine.Vector3 pointA, UnityEngine.Vector3 pointB, UnityEngine.Vector3 pointC)
    {
        UnityEngine.Vector3 edgeAB = pointB - pointA;
        UnityEngine.Vector3 edgeAC = pointC - pointA;
        float u = UnityEngine.Random.value;
        float v = UnityEngine.Random.value;

        // Pairs with u + v past 1 fall in the far half of the parallelogram, and reflecting both
        // folds them back into the triangle. For example, u=0.7 and v=0.6 become 0.3 and 0.4.
        if (u + v >= 1f)
        {
            u = 1f - u;
            v = 1f - v;
        }

        return pointA + (edgeAB * u + edgeAC * v);
    }

    private void NormalizeWeights()
    {
        this.TotalArea = 0f;
        foreach (float area in this.triangleWeights)
        {
            this.TotalArea += area;
        }

        for (int i = 0; i < this.triangleWeights.Length; i++)
        {
            // With TotalArea zero, each weight becomes 0/0, which is NaN.
            this.triangleWeights[i] = this.triangleWeights[i] / this.TotalArea;
        }
    }

    private void CalculateTriangleAreas()
    {
        int triangleCount = this.triangles.Count / 3;
        this.triangleWeights = new float[triangleCount];
        UnityEngine.Vector3[] corners = new UnityEngine.Vector3[3];

        for (int i = 0; i < triangleCount; i++)
        {
            corners[0] = this.vertices[this.triangles[i * 3]];
            corners[1] = this.vertices[this.triangles[i * 3 + 1]];
            corners[2] = this.vertices[this.triangles[i * 3 + 2]];
            float sideA = (corners[0] - corners[1]).magnitude;
            float sideB = (corners[0] - corners[2]).magnitude;
            float sideC = (corners[1] - corners[2]).magnitude;
            float halfPerimeter = (sideA + sideB + sideC) / 2f;
            // This is Heron's formula. Max clamps small negative products caused by float rounding
            // on near-flat triangles. For example, sides 3, 4 and 5 give s=6 and 6*3*2*1=36, so
            // the area is 6.
            this.triangleWeights[i] = UnityEngine.Mathf.Sqrt(UnityEngine.Mathf.Max(0f, halfPerimeter * (halfPerimeter - sideA) * (halfPerimeter - sideB) * (halfPerimeter - sideC)));
        }
    }

    private int PickTriangleIndex()
    {
        float target = UnityEngine.Random.value;
        float cumulative = 0f;

        for (int i = 0; i < this.triangleWeights.Length; i++)
        {
            cumulative += triangleWeights[i];
            // The running sum picks triangle i with probability equal to its weight. For example,
            // weights 0.2, 0.5 and 0.3 with a target of 0.6 return index 1.
            if (cumulative >= target)
            {
                return i;
            }
        }

        // This is reached only if rounding leaves the final sum below the target.
        return 0;
    }

    private void EnsureCalculated()
    {
        if (this.isCalculated)
        {
            return;
        }

        // Both add methods clear this flag, so the next query recomputes the weights over every
        // triangle.
        this.isCalculated = true;
        this.CalculateTriangleAreas();
        this.NormalizeWeights();
    }

    public UnityEngine.Vector3 GetRandomPoint()
    {
        this.EnsureCalculated();
        int triangleIndex = this.PickTriangleIndex();
        UnityEngine.Vector3 pointA = this.vertices[this.triangles[triangleIndex * 3]];
        UnityEngine.Vector3 pointB = this.vertices[this.triangles[triangleIndex * 3 + 1]];
        UnityEngine.Vector3 pointC = this.vertices[this.triangles[triangleIndex * 3 + 2]];
        return RandomPointInTriangle(pointA, pointB, pointC);
    }

    public void AddTriangle(UnityEngine.Vector3 pointA, UnityEngine.Vector3 pointB, UnityEngine.Vector3 pointC)
    {
        this.isCalculated = false;
        int firstIndex = this.vertices.Count;
        this.vertices.Add(pointA);
        this.vertices.Add(pointB);
        this.vertices.Add(pointC);
        this.triangles.Add(firstIndex);
        this.triangles.Add(firstIndex + 1);
        this.triangles.Add(firstIndex + 2);
    }

    public void AddMesh(UnityEngine.GameObject owner, UnityEngine.MeshFilter meshFilter, bool unused = false)
    {
        this.isCalculated = false;
        UnityEngine.Mesh mesh = meshFilter.sharedMesh;
        int vertexOffset = this.vertices.Count;

        // Vertices are stored in world space, and the mesh's indices are shifted by vertexOffset
        // so they point at these appended entries.
        for (int i = 0; i < mesh.vertices.Length; i++)
        {
            this.vertices.Add(owner.transform.TransformPoint(mesh.vertices[i]));
        }

        for (int i = 0; i < mesh.triangles.Length; i++)
        {
            this.triangles.Add(mesh.triangles[i] + vertexOffset);
        }
    }
}
