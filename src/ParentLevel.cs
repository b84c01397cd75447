/*
 * Builds a vertical map of numbered level nodes under this object when the scene starts: 400 nodes
 * for mode 1 or 100 for mode 3. Each node gets a random animator, star icons from saved scores,
 * and a locked look if it lies past the saved highest level. Nodes are named by their displayed
 * number, and that name is how the player's and friends' profile pictures find their node later.
 * Start also sends the Facebook friend request, and Update waits for the friend list before
 * placing friend pictures once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ParentLevel : MonoBehaviour
{
	public GameObject[] gm;

	/// <summary>
	/// Style index, 1 to 9 once the loops run; it persists across the nested loops and advances
	/// only every tenth node.
	/// </summary>
	private int style;

	/// <summary>
	/// Zero-based count of nodes built so far; counter + 1 is the number shown on the next node and
	/// used as its name.
	/// </summary>
	private int counter;

	public RuntimeAnimatorController[] con;

	public Sprite[] spr;

	private GameObject levelNode;

	private int highestLevel;

	/// <summary>
	/// Zero-based index of the node being processed, incremented after its star and lock handling;
	/// it also forms the saved star key, so the node labelled 5 reads MyStar4.
	/// </summary>
	private int Levelnumber;

	public GameObject MyPicPrefab;

	/// <summary>
	/// One picture object for the player, created in Start and moved under the highest unlocked
	/// node only when logged in; otherwise it stays unparented where it was instantiated.
	/// </summary>
	private GameObject MyPic;

	private List<GameObject> friendPics;

	/// <summary>
	/// Set after GetLeaderboard runs so Update places friend pictures only once.
	/// </summary>
	private bool once;

	private void Start()
	{
		// Each mode keeps its own saved progress key; for any mode other than 1 or 3 the field
		// stays 0, later becomes 1, and no nodes are built below.
		if (ModeScreen.Mode == 1)
		{
			this.highestLevel = PlayerPrefs.GetInt("MyLevel");
		}
		else if (ModeScreen.Mode == 3)
		{
			this.highestLevel = PlayerPrefs.GetInt("MyLevel_HoliDay");
		}
		this.friendPics = new List<GameObject>();
		this.MyPic = UnityEngine.Object.Instantiate(this.MyPicPrefab);
		// With publish permission the friend list is requested and Update waits for it; if only
		// logged in, publish permission is requested and the level is posted instead.
		if (MyFB.instance.isPublishPermission())
		{
			MyFB.instance.FBGetFriends();
		}
		else if (MyFB.instance.isFBLoggedIn())
		{
			MyFB.instance.FBLoginWithPublish();
			MyFB.instance.FBPostLevel(this.highestLevel);
		}
		if (this.highestLevel == 0)
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so a first-time player is treated as
			// having reached level 1, which stays playable.
			this.highestLevel = 1;
		}
		if (ModeScreen.Mode == 1)
		{
			// 200 rows of two nodes give 400 levels.
			for (int i = 0; i < 200; i++)
			{
				for (int j = 0; j < 2; j++)
				{
					// The prefab style changes every 10 levels and cycles through styles 1 to 9: style
					// goes 1..9, then 10 wraps to 0, which is forced to 1. Levels 1-10 use gm[0],
					// 81-90 use gm[8], 91-100 use gm[0] again, so gm and spr need at least 9
					// entries.
					if (this.counter % 10 == 0)
					{
						this.style++;
					}
					if (this.style == 10)
					{
						this.style = 0;
					}
					if (this.style == 0)
					{
						this.style = 1;
					}
					// Positions zig-zag: x is 1.4 for the first node of a row and -1.4 for the
					// second, and y climbs 3 per node, so counter 0 sits at (1.4, -2), 1 at (-1.4,
					// 1) and 2 at (1.4, 4).
					this.levelNode = (UnityEngine.Object.Instantiate(this.gm[this.style - 1], new Vector3(1.4f - j * 2.8f, -2f + i * 6f + j * 3f, 0f), Quaternion.identity) as GameObject);
					// Both text children show the same number, counter + 1.
					this.levelNode.transform.GetChild(0).GetChild(0).GetComponent<TextMesh>().text = (this.counter + 1).ToString();
					this.levelNode.transform.GetChild(0).GetChild(1).GetComponent<TextMesh>().text = (this.counter + 1).ToString();
					// The int overload of Random.Range excludes its maximum, so one of con[0] to
					// con[2] is picked and con needs at least three entries.
					this.levelNode.transform.GetChild(0).GetComponent<Animator>().runtimeAnimatorController = this.con[UnityEngine.Random.Range(0, 3)];
					// This name is the key that GameObject.Find uses below and in GetLeaderboard
					// to locate a level's node.
					this.levelNode.name = (this.counter + 1).ToString();
					this.levelNode.transform.parent = base.transform;
					this.counter++;
					// Levelnumber starts at 0 and trails the displayed number by one, so the node
					// just created is the highest level's when Levelnumber + 1 equals it.
					if (this.Levelnumber + 1 == this.highestLevel && MyFB.instance.isFBLoggedIn())
					{
						// Looks up the node by the name just assigned; the picture is then offset
						// and scaled relative to that node.
						this.MyPic.transform.parent = GameObject.Find(this.highestLevel.ToString()).transform;
						base.StartCoroutine(MyFB.instance.FBGetPicture(MyFB.instance.id, this.MyPic.GetComponent<SpriteRenderer>()));
						this.MyPic.transform.localPosition = new Vector3(-0.5f, -5.5f, 0f);
						this.MyPic.transform.localScale = new Vector3(0.002f, 0.002f, 0.002f);
					}
					// Nodes whose index is below highestLevel are unlocked: with a highest level
					// of 3, indexes 0, 1 and 2 (labels 1 to 3) are open.
					if (this.Levelnumber < this.highestLevel)
					{
						// Children 2, 3 and 4 are the three star icons: a score of 0 clears all
						// three, 1 clears the last two, 2 clears the last one, and 3 keeps all; a
						// stored value outside 0 to 3 also keeps all three.
						if (PlayerPrefs.GetInt("MyStar" + this.Levelnumber) == 0)
						{
							this.levelNode.transform.GetChild(0).GetChild(2).GetComponent<SpriteRenderer>().sprite = null;
							this.levelNode.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite = null;
							this.levelNode.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite = null;
						}
						else if (PlayerPrefs.GetInt("MyStar" + this.Levelnumber) == 1)
						{
							this.levelNode.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite = null;
							this.levelNode.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite = null;
						}
						else if (PlayerPrefs.GetInt("MyStar" + this.Levelnumber) == 2)
						{
							this.levelNode.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite = null;
						}
						else if (PlayerPrefs.GetInt("MyStar" + this.Levelnumber) == 3)
						{
						}
					}
					else
					{
						// Locked node: its collider is turned off, its base sprite becomes the spr
						// entry for the current style, and children 2 to 7 are blanked.
						this.levelNode.GetComponent<BoxCollider>().enabled = false;
						this.levelNode.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = this.spr[this.style - 1];
						this.levelNode.transform.GetChild(0).GetChild(2).GetComponent<SpriteRenderer>().sprite = null;
						this.levelNode.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite = null;
						this.levelNode.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite = null;
						this.levelNode.transform.GetChild(0).GetChild(5).GetComponent<SpriteRenderer>().sprite = null;
						this.levelNode.transform.GetChild(0).GetChild(6).GetComponent<SpriteRenderer>().sprite = null;
						this.levelNode.transform.GetChild(0).GetChild(7).GetComponent<SpriteRenderer>().sprite = null;
					}
					this.Levelnumber++;
				}
			}
		}
		else if (ModeScreen.Mode == 3)
		{
			// Mode 3 repeats the same layout and rules with 50 rows (100 levels) and reads its own
			// MyStar_HoliDay keys.
			for (int k = 0; k < 50; k++)
			{
				for (int l = 0; l < 2; l++)
				{
					if (this.counter % 10 == 0)
					{
						this.style++;
					}
					if (this.style == 10)
					{
						this.style = 0;
					}
					if (this.style == 0)
					{
						this.style = 1;
					}
					this.levelNode = (UnityEngine.Object.Instantiate(this.gm[this.style - 1], new Vector3(1.4f - l * 2.8f, -2f + k * 6f + l * 3f, 0f), Quaternion.identity) as GameObject);
					this.levelNode.transform.GetChild(0).GetChild(0).GetComponent<TextMesh>().text = (this.counter + 1).ToString();
					this.levelNode.transform.GetChild(0).GetChild(1).GetComponent<TextMesh>().text = (this.counter + 1).ToString();
					this.levelNode.transform.GetChild(0).GetComponent<Animator>().runtimeAnimatorController = this.con[UnityEngine.Random.Range(0, 3)];
					this.levelNode.name = (this.counter + 1).ToString();
					this.levelNode.transform.parent = base.transform;
					this.counter++;
					if (this.Levelnumber + 1 == this.highestLevel && MyFB.instance.isFBLoggedIn())
					{
						this.MyPic.transform.parent = GameObject.Find(this.highestLevel.ToString()).transform;
						base.StartCoroutine(MyFB.instance.FBGetPicture(MyFB.instance.id, this.MyPic.GetComponent<SpriteRenderer>()));
						this.MyPic.transform.localPosition = new Vector3(-0.5f, -5.5f, 0f);
						this.MyPic.transform.localScale = new Vector3(0.002f, 0.002f, 0.002f);
					}
					if (this.Levelnumber < this.highestLevel)
					{
						if (PlayerPrefs.GetInt("MyStar_HoliDay" + this.Levelnumber) == 0)
						{
							this.levelNode.transform.GetChild(0).GetChild(2).GetComponent<SpriteRenderer>().sprite = null;
							this.levelNode.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite = null;
							this.levelNode.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite = null;
						}
						else if (PlayerPrefs.GetInt("MyStar_HoliDay" + this.Levelnumber) == 1)
						{
							this.levelNode.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite = null;
							this.levelNode.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite = null;
						}
						else if (PlayerPrefs.GetInt("MyStar_HoliDay" + this.Levelnumber) == 2)
						{
							this.levelNode.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite = null;
						}
						else if (PlayerPrefs.GetInt("MyStar_HoliDay" + this.Levelnumber) == 3)
						{
						}
					}
					else
					{
						this.levelNode.GetComponent<BoxCollider>().enabled = false;
						this.levelNode.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = this.spr[this.style - 1];
						this.levelNode.transform.GetChild(0).GetChild(2).GetComponent<SpriteRenderer>().sprite = null;
						this.levelNode.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite = null;
						this.levelNode.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite = null;
						this.levelNode.transform.GetChild(0).GetChild(5).GetComponent<SpriteRenderer>().sprite = null;
						this.levelNode.transform.GetChild(0).GetChild(6).GetComponent<SpriteRenderer>().sprite = null;
						this.levelNode.transform.GetChild(0).GetChild(7).GetComponent<SpriteRenderer>().sprite = null;
					}
					this.Levelnumber++;
				}
			}
		}
	}

	private void Update()
	{
		// Polled every frame until FBFriendList is non-null and permission is granted; the once
		// flag then stops repeated placement.
		if (MyFB.instance.isPublishPermission() && !this.once && MyFB.instance.FBFriendList != null)
		{
			this.GetLeaderboard();
			this.once = true;
		}
	}

	/// <summary>
	/// Each friend's picture goes under the node named by that friend's level; a level outside the
	/// built range finds no node, and that friend gets no picture.
	/// </summary>
	public void GetLeaderboard()
	{
		// Friend pictures sit at (-3, -3) under their node, apart from the player's at (-0.5,
		// -5.5), and are kept in friendPics.
		for (int i = 0; i < MyFB.instance.FBFriendList.Count; i++)
		{
			GameObject node = GameObject.Find(MyFB.instance.FBFriendList[i].level.ToString());
			if (node == null)
			{
				continue;
			}
			GameObject pic = UnityEngine.Object.Instantiate<GameObject>(this.MyPicPrefab);
			this.friendPics.Add(pic);
			pic.transform.parent = node.transform;
			pic.transform.localPosition = new Vector3(-3f, -3f, 0f);
			pic.transform.localScale = new Vector3(0.002f, 0.002f, 0.002f);
			// Each download runs as a coroutine on this component, so it stops if this object is
			// destroyed first.
			base.StartCoroutine(MyFB.instance.FBGetPicture(MyFB.instance.FBFriendList[i].userid, pic.GetComponent<SpriteRenderer>()));
		}
	}
}
