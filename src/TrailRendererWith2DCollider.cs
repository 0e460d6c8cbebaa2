/*
 * Builds a ribbon mesh and a matching polygon collider from points that other code pushes and
 * pops. TryAddVertices pushes a centre point, plus a left and a right edge point, onto the front
 * of three parallel linked lists. TryReverseAddVertices pops from the front and TryReverseEnd from
 * the back, so the lists act as a double-ended queue. SetMesh then rebuilds the mesh and the
 * collider from the current edge points. Both live on a separate object created in Awake, tagged
 * "HurtsArm" and destroyed with this component.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrailRendererWith2DCollider : MonoBehaviour
{
    private class Vertex
    {
        public Vector3 Position { get; private set; }
        public Vector3 centerPosition;

        public Vertex(Vector3 position, Vector3 centerPosition)
        {
            Position = position;
            this.centerPosition = centerPosition;
        }
    }

    public Material trailMaterial;
    public float widthStart = 1f;
    public GameObject trail;
    public Vector2[] colliderPath; 

    public Vector3 renderDirection = new Vector3(0, 0, -1);
    public bool colliderIsTrigger = true;
    public bool colliderEnabled = true;
    public float vertexDistanceMin = 0.1f;

    public Transform trans; 
    private Mesh mesh;
    private PolygonCollider2D collider;

    /// <summary>
    /// Holds one more entry than each vertex list, because Awake seeds it with the start position.
    /// Its front entry is the previous point, used to orient the next vertex pair.
    /// </summary>
    public LinkedList<Vector3> centerPositions;
    private LinkedList<Vertex> leftVertices;
    private LinkedList<Vertex> rightVertices;

    /// <summary>
    /// Only valid after Awake, since collider is assigned there.
    /// </summary>
    public void ChangeColliderTrigger(bool isTrigger)
    {
        this.colliderIsTrigger = isTrigger;
        collider.isTrigger = isTrigger;
    }

    public void ChangeColliderEnabled(bool enabled)
    {
        this.colliderEnabled = enabled;
        collider.enabled = enabled;
    }
    void Awake() {
        // The trail is a separate, unparented object, so it does not move with this transform and
        // survives scene loads through DontDestroyOnLoad below, until OnDestroy takes it along.
        trail = new GameObject("Trail", typeof(MeshRenderer), typeof(MeshFilter), typeof(PolygonCollider2D));
        mesh = new Mesh();
        trail.GetComponent<MeshFilter>().mesh = mesh;

        if (gameObject.name == "TrailPoint") {
            // Objects named "TrailPoint" take RollBackPositions.sleeve from a parent instead of
            // the inspector material, so such a parent must exist.
            trailMaterial = GetComponentInParent<RollBackPositions>().sleeve;
            trail.GetComponent<Renderer>().material = trailMaterial;
        } else {
            trail.GetComponent<Renderer>().material = trailMaterial;
        }

        trail.GetComponent<MeshRenderer>().sortingLayerName = "Hittable Scenery"; 
        trail.GetComponent<MeshRenderer>().sortingOrder = -2; 

        trail.transform.position = new Vector3(trail.transform.position.x, trail.transform.position.y, -1); //set z-depth;
        trail.tag = "HurtsArm";
        DontDestroyOnLoad(trail);

        collider = trail.GetComponent<PolygonCollider2D>();
        collider.isTrigger = colliderIsTrigger;
        // Clears path 0, so the collider has no shape until SetMesh supplies one.
        collider.SetPath(0, null);

        centerPositions = new LinkedList<Vector3>();
        // trans must be assigned before Awake. This seed point gives the first TryAddVertices a
        // direction to work from.
        centerPositions.AddFirst(trans.position);
        leftVertices = new LinkedList<Vertex>();
        rightVertices = new LinkedList<Vertex>();
    }

    void OnDestroy() {
        Destroy(trail);
    }

    public void TryAddVertices() {

        Vector3 direction = (trans.position - centerPositions.First.Value).normalized; //needs to be normalized, so sizes of all objects will be the same
        // Example: with renderDirection (0,0,-1) and movement along +x, perp is (0,-1,0). With
        // widthStart 1, vertex1 then lies 0.5 above the point and vertex2 0.5 below.
        Vector3 perp = Vector3.Cross(renderDirection, direction);

        Vector3 vertex1 = trans.position + perp * -widthStart * 0.5f;

        Vector3 vertex2 = trans.position + perp * widthStart * 0.5f; 

        leftVertices.AddFirst(new Vertex(vertex1, trans.position));
        rightVertices.AddFirst(new Vertex(vertex2, trans.position));
        
        centerPositions.AddFirst(trans.position);    
    }

    public void TryReverseAddVertices() {
        // Undoes the newest TryAddVertices. LinkedList.RemoveFirst throws
        // InvalidOperationException on an empty list, so each call must be matched by an earlier
        // add.
        centerPositions.RemoveFirst();
        leftVertices.RemoveFirst();
        rightVertices.RemoveFirst();
    }

    public void TryReverseEnd()
    {
        centerPositions.RemoveLast();
        leftVertices.RemoveLast();
        rightVertices.RemoveLast();
    }
    public void SetMesh()
    {
        // Short trails are skipped unless a parent RollBackPositions reports a rollback, so the
        // mesh keeps updating while the trail shrinks.
        if (centerPositions.Count >= 4 || gameObject.GetComponentInParent<RollBackPositions>().rollingback || gameObject.GetComponentInParent<RollBackPositions>().deathrollingback)
        {
            Vector3[] newVertices = new Vector3[centerPositions.Count * 2];
            Vector2[] newUV = new Vector2[centerPositions.Count * 2];
            int[] newTriangles = new int[(centerPositions.Count - 1) * 6];


            colliderPath = new Vector2[centerPositions.Count / 2];

            var left = leftVertices.First;
            var right = rightVertices.First;

            for (int i = 0; i < leftVertices.Count; i++)
            {
                var v1 = left.Value;
                var v2 = right.Value;

                int v = i * 2;
                newVertices[v + 0] = v1.Position;
                newVertices[v + 1] = v2.Position;

                if (colliderEnabled)
                {
                    // Each left vertex goes to slot i/4 from the start, and each right vertex to
                    // the mirrored slot from the end. Later vertices therefore overwrite earlier
                    // ones in the same slot, and the outline runs forward on the left and back on
                    // the right. Example: 9 centre points give 8 pairs and a path of 4. Slots 0
                    // and 1 end with left vertices 3 and 7, and slots 3 and 2 with right vertices
                    // 3 and 7.
                    colliderPath[i / 4] = v1.Position;
                    colliderPath[colliderPath.Length - (i / 4 + 1)] = v2.Position;
                }

                float uvRatio = 0;
                newUV[v + 0] = new Vector2(uvRatio, 0);
                newUV[v + 1] = new Vector2(uvRatio, 1);

                if (i > 0)
                {
                    int t = (i - 1) * 6;

                    // Two triangles join pair i-1 to pair i. Example: i=1 gives v=2, so the
                    // triangles are (0,1,3) and (0,3,2).
                    newTriangles[t + 0] = v - 2;
                    newTriangles[t + 1] = v - 1;
                    newTriangles[t + 2] = v + 1;
                    newTriangles[t + 3] = v - 2;
                    newTriangles[t + 4] = v + 1;
                    newTriangles[t + 5] = v;
                }
                left = left.Next;
                right = right.Next;
            }

            // Clearing first keeps the new triangle indices from being checked against the old
            // vertex array.
            mesh.Clear();
            mesh.vertices = newVertices;
            mesh.uv = newUV;
            mesh.triangles = newTriangles;

            if (colliderEnabled)
            {
                collider.SetPath(0, colliderPath);
            }
        }
    }
}
