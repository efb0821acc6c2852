using UnityEngine;

/// <summary>
/// ギズモ描画クラスです
/// </summary>
/// <description>
/// Unityエディタのシーンビュー上にギズモを描画します
/// シーンビュー上のオブジェクトを簡単に目印を付けることができます
/// このスクリプトは何も機能を持ちません
/// </description>
public class Gizmo : MonoBehaviour
{
    /// <summary>
    /// Radius in world units for the wire sphere drawn at this object's position; editor-only
    /// marker, no effect at runtime.
    /// </summary>
    public float gizmoSize = 0.3f;
    public Color gizmoColor = Color.yellow;

    void OnDrawGizmos( )
    {
        // ギズモの色を設定
        Gizmos.color = this.gizmoColor;
        // オブジェクトの基準座標にワイヤーフレームの球を表示
        Gizmos.DrawWireSphere(this.transform.position, this.gizmoSize );
    }
}
