/*
 * Draws a UI circle as a filled disc or a ring, sweeping from angle 0 in segment steps as far as
 * fillAmount allows. OnPopulateMesh rebuilds the mesh from the rect width, the pivot and the
 * thickness. Setting FillAmount or texture marks the vertices dirty, so Unity calls it again.
 * Start fills the four corner UVs that every quad reuses.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrawSquald : MaskableGraphic
{
    [SerializeField]
    private Texture m_Texture;

    [Range(0, 1)]
    [SerializeField]
    private float fillAmount;
    

    //円が充填サークルあるいはリングか
    public bool fill = true;

    /// <summary>
    /// Ring width in rect units; the inner radius is the outer one moved toward zero by this
    /// amount.
    /// </summary>
    public int thickness = 5;

    [Range(0, 360)]
    public int segments = 360;
    
    UIVertex[] uiVertices = new UIVertex[4];
    Vector2[] uvs = new Vector2[4];
    Vector2[] pos = new Vector2[4];

    //フィルタリング値
    public float FillAmount
    {
        set
        {
            fillAmount = value;
            SetVerticesDirty();
        }
        get
        {
            return fillAmount;
        }
    }

    public override Texture mainTexture
    {
        get
        {
            return m_Texture == null ? s_WhiteTexture : m_Texture;
        }
    }

    public Texture texture
    {
        get
        {
            return m_Texture;
        }
        set
        {
            // Assigning the same texture returns early and triggers no rebuild.
            if (m_Texture == value)
                return;
            m_Texture = value;
            SetVerticesDirty();
            SetMaterialDirty();
        }
    }

    protected override void Start()
    {
        uvs[0] = new Vector2(0, 1);
        uvs[1] = new Vector2(1, 1);
        uvs[2] = new Vector2(1, 0);
        uvs[3] = new Vector2(0, 0);
    }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        // Radius from the pivot to the left edge, as a negative value: width 100 with pivot x 0.5
        // gives outer -50 and, with thickness 5, inner -45. The negative radius starts the sweep
        // on the left side.
        float outer = -rectTransform.pivot.x * rectTransform.rect.width;
        float inner = -rectTransform.pivot.x * rectTransform.rect.width + thickness;

        float deltaAngle = 360f / segments;
        // Number of arc points: segments 360 with fillAmount 0.5 gives (int)180.5 = 180, so the
        // loop draws 179 one-degree segments; fillAmount 1 gives 361 and a full circle, and 0
        // draws nothing.
        int curSegments = (int)((segments + 1) * fillAmount);

        vh.Clear();

        float x = outer * Mathf.Cos(0);
        float y = outer * Mathf.Sin(0);
        Vector2 prePosOut = new Vector2(x, y);

        x = inner * Mathf.Cos(0);
        y = inner * Mathf.Sin(0);
        Vector2 prePosIn = new Vector2(x, y);
        
        for (int i = 0; i < curSegments - 1; i++)
        {
            float angle = Mathf.Deg2Rad * ((i + 1) * deltaAngle);//円の計算式：度→角度変換
            float cos = Mathf.Cos(angle);
            float sin = Mathf.Sin(angle);

            pos[0] = prePosOut;
            pos[1] = new Vector2(outer * cos, outer * sin);
            //充填サークル
            if (fill)
            {
                // In fill mode both inner points collapse to the center, so each step adds one
                // triangle of a fan.
                pos[2] = Vector2.zero;
                pos[3] = Vector2.zero;
            }
            //円
            else
            {
                pos[2] = new Vector2(inner * cos, inner * sin);
                pos[3] = prePosIn;
            }
            //残りの頂点情報
            for (int j = 0; j < 4; j++)
            {
                //充填サークル、頂点カラーだけ変更
                if (!fill)
                {
                    // Ring mode colors the outer pair white and the inner pair with the graphic's
                    // color, giving a gradient across the ring.
                    if(j == 0 || j == 1)
                    {
                        uiVertices[j].color = Color.white;
                    }else
                    {
                        uiVertices[j].color = color;
                    }
                }
                else
                {
                    uiVertices[j].color = color;
                }

                uiVertices[j].position = pos[j];
                uiVertices[j].uv0 = uvs[j];
            }

            //１回目はポリゴンが不足するため、３頂点だけ追加
            int start = vh.currentVertCount;
            vh.AddVert(uiVertices[0]);
            vh.AddVert(uiVertices[1]);
            vh.AddVert(uiVertices[2]);

            vh.AddTriangle(start, start + 2, start + 1);

            // Ring mode adds the fourth corner and a second triangle to complete the quad, plus a
            // clear vertex at the center with one more triangle.
            if (!fill)
            {
                vh.AddVert(uiVertices[3]);
                vh.AddTriangle(start, start + 3, start + 2);

                //小さい円を見えないポリゴンを作る
                UIVertex v = new UIVertex();
                v.color = Color.clear;
                v.position = Vector2.zero;
                v.uv0 = new Vector2(0, 0);
                vh.AddVert(v);
                vh.AddTriangle(start+4,start+3,start+2);
            }

            // Carries this step's end points into the next step, so neighboring segments share
            // edges.
            prePosOut = pos[1];
            prePosIn = pos[2];
        }

    }
}
