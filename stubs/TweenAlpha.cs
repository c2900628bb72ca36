using UnityEngine;

//
//	NGUI のアルファTweenの代役（stand-in, not the real one: nothing calls a member）
//
public class TweenAlpha : MonoBehaviour
{
}
