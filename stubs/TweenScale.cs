using UnityEngine;

//
//	NGUI のスケールTweenの代役（stand-in, not the real one: nothing calls a member）
//
public class TweenScale : MonoBehaviour
{
}
