using UnityEngine;

//
//	アイテムショップクラス
//
public class ItemShop : MonoBehaviour
{
}
