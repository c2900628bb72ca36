using UnityEngine;

//
//	広告サービスの代役（stand-in, not the real one: nothing calls a member）
//
public class AdsManager : MonoBehaviour
{
}
