using UnityEngine;

//
//	NGUI の拡縮UIルートの代役（stand-in, not the real one: nothing calls a member）
//
public class NGUIUtilScalableUIRoot : MonoBehaviour
{
}
