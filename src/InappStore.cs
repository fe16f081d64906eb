using UnityEngine;
using System;
using System.IO;
using System.Xml;
using UnityEngine.UI;

public class InappStore : MonoBehaviour
{
    int total_packs, total_cash_packs, total_featured_packs, total_offer_packs, total_gold_packs;
	public GameController GC;

    public GameObject[] packs;
    public AudioClip clicksound;

    public Button[] Btns;
    public Sprite selected, unselected;

    [Space(10)]
    [Space(10)]
    [Header("	Cash Packs UI")]
    public cash_UI[] CashUI;
    [Serializable]
    public class cash_UI
    {
        public Text UI_value, UI_price;
    }

    [Space(10)]
    [Header("	Gold Packs UI")]
    [Space(10)]
    public gold_UI[] GoldUI;
    [Serializable]
    public class gold_UI
    {
        public Text UI_value, UI_price;
    }

    [Space(10)]
    [Header("	Offers Packs UI")]
    [Space(10)]
    public offer_UI[] OfferUI;
    [Serializable]
    public class offer_UI
    {
        public Text UI_value, UI_price;
    }
    [Space(10)]
    [Space(10)]
    [Header("	Featured Packs UI")]
    public featured_UI[] FeaturedUI;
    [Serializable]
    public class featured_UI
    {
        public Text UI_value, UI_price;
    }


    [Space(10)]
    [Header("	Cash Packs")]
    [Space(10)]
    cash_packs[] cash;
    [Serializable]
    public class cash_packs
    {
        public string _id
        {
            get;
            set;
        }

        public string _value
        {
            get;
            set;
        }

        public string _price
        {
            get;
            set;
        }
    }

    [Header("	Gold Packs")]
    [Space(10)]
    [Space(10)]
    gold_packs[] gold;
    [Serializable]
    public class gold_packs
    {
        public string _id
        {
            get;
            set;
        }

        public string _value
        {
            get;
            set;
        }

        public string _price
        {
            get;
            set;
        }
    }

    [Header("	Offers Packs")]
    [Space(10)]
    [Space(10)]
    offer_packs[] offer;
    [Serializable]
    public class offer_packs
    {
        public string _id
        {
            get;
            set;
        }

        public string _value
        {
            get;
            set;
        }

        public string _price
        {
            get;
            set;
        }
    }

    [Header("	Featured Packs")]
    [Space(10)]
    [Space(10)]
    featured_packs[] featured;
    [Serializable]
    public class featured_packs
    {
        public string _id
        {
            get;
            set;
        }

        public string _value
        {
            get;
            set;
        }

        public string _price
        {
            get;
            set;
        }
    }
    public void sounds()
    {
        if (PlayerPrefs.GetString("Sounds").Equals("True"))
        {
            GetComponent<AudioSource>().PlayOneShot(clicksound);
        }
    }

    public void Start ()
    {
        GC = FindObjectOfType<GameController>();
        TextAsset file = (TextAsset)Resources.Load("CustomData/Inapp");
        readingData(file.text);
        showPack("CashPacks");
    }
	
    public void buyCashPack(int val)
    {
        IntegrationManager.Instance.Purchase_Consumable("cp_" + val.ToString());
    }

    public void buyGoldBack(int val)
    {
		
        IntegrationManager.Instance.Purchase_Consumable("gp_" + val.ToString());
    }

    public void removeAds()
    {
        IntegrationManager.Instance.Purchase_Consumable("removeAds");
    }

	public void showPack(string name)
    {
        foreach (var item in packs)
        {
            if (item.name == name)
            {
                item.SetActive(true);
            }
            else
            {
                item.SetActive(false);
            }
        }

        foreach (var item in Btns)
        {
            if (item.name == name)
            {
                item.image.sprite = selected;
            }
            else
            {
                item.image.sprite = unselected;
            }
        }
    }

    void checkFileExists(string file)
    {
        bool isExist = System.IO.File.Exists(getPath(file) + ".xml");
        if (isExist)
        {
            readingData(System.IO.File.ReadAllText(getPath(file) + ".xml"));
        }
    }

    //save and load paths
    private string getPath(string name)
    {
#if UNITY_EDITOR
        return Application.persistentDataPath + name;
#elif UNITY_ANDROID
              return Application.persistentDataPath+name;
#elif UNITY_IPHONE
              return GetiPhoneDocumentsPath()+"/"+name;
#else
              return Application.dataPath +"/"+ name;
#endif
    }

    private string GetiPhoneDocumentsPath()
    {
        string path = Application.dataPath.Substring(0, Application.dataPath.Length -5);
        path = path.Substring(0, path.LastIndexOf ('/'));
        return path + "/Documents";
    }

    // data loading part
    void readingData(string file)
    {
        XmlDocument xmldoc=new XmlDocument();
        xmldoc.XmlResolver = null;
        xmldoc.LoadXml(file);
        XmlNode packs=xmldoc.LastChild.LastChild;
        int count = packs.ChildNodes.Count;
        total_packs = count;
        for (int i = 0; i < total_packs; i++)
        {
            XmlNode node = packs.ChildNodes.Item(i);
            if (node.Name == "cash_packs")
            {
                total_cash_packs = node.ChildNodes.Count;
                cash = new cash_packs[total_cash_packs];
                for (int j = 0; j < total_cash_packs; j++)
                {
                    XmlNode node2 = node.ChildNodes.Item(j);
                    int count2 = node2.ChildNodes.Count;
                    
                    cash[j] = new cash_packs();
                    for (int k = 0; k < count2; k++)
                    {
                        XmlNode node3 = node2.ChildNodes.Item(k);
                        if (node3.Name == "id")
                        {
                            cash[j]._id =node3.InnerText;
                        }
                        else if (node3.Name == "price")
                        {
                            cash[j]._price=node3.InnerText;
                            CashUI[j].UI_price.text = "$" + cash[j]._price;
                        }
                        else if (node3.Name == "value")
                        {
                            cash[j]._value=node3.InnerText;
                            CashUI[j].UI_value.text = cash[j]._value;
                        }
                    }
                }
            }

            else if (node.Name == "gold_packs")
            {
                total_gold_packs = node.ChildNodes.Count;
                gold = new gold_packs[total_gold_packs];
                for (int j = 0; j < total_gold_packs; j++)
                {
                    XmlNode node2 = node.ChildNodes.Item(j);
                    int count2 = node2.ChildNodes.Count;
                    
                    gold[j] = new gold_packs();
                    for (int k = 0; k < count2; k++)
                    {
                        XmlNode node3 = node2.ChildNodes.Item(k);
                        if (node3.Name == "id")
                        {
                            gold[j]._id = node3.InnerText;
                        }
                        else if (node3.Name == "price")
                        {
                            gold[j]._price = node3.InnerText;
                            GoldUI[j].UI_price.text = "$" + gold[j]._price;
                        }
                        else if (node3.Name == "value")
                        {
                            gold[j]._value = node3.InnerText;
                            GoldUI[j].UI_value.text = gold[j]._value;
                        }
                    }
                }

            }

            else if (node.Name == "offer_packs")
            {
                total_offer_packs = node.ChildNodes.Count;
                offer =new offer_packs[ total_offer_packs];
                for (int j = 0; j < total_offer_packs; j++)
                {
                    XmlNode node2 = node.ChildNodes.Item(j);
                    int count2 = node2.ChildNodes.Count;
                    
                    offer[j] = new offer_packs ();
                    for (int k = 0; k < count2; k++)
                    {
                        XmlNode node3 = node2.ChildNodes.Item(k);
                        if (node3.Name == "id")
                        {
                            offer[j]._id =node3.InnerText;
                        }
                        else if (node3.Name == "price")
                        {
                            offer[j]._price=node3.InnerText;
                            OfferUI[j].UI_price.text = "$"+offer[j]._price;
                        }
                        else if (node3.Name == "value")
                        {
                            offer[j]._value=node3.InnerText;
                            OfferUI[j].UI_value.text = offer[j]._value;
                        }
                    }
                }

            }

            else if (node.Name == "featured_packs")
            {
                total_featured_packs = node.ChildNodes.Count;
                featured = new featured_packs[total_featured_packs];
                for (int j = 0; j < total_featured_packs; j++)
                {
                    XmlNode node2 = node.ChildNodes.Item(j);
                    int count2 = node2.ChildNodes.Count;
                    
                    featured[j] = new featured_packs();
                    for (int k = 0; k < count2; k++)
                    {
                        XmlNode node3 = node2.ChildNodes.Item(k);
                        if (node3.Name == "id")
                        {
                            featured[j]._id = node3.InnerText;
                        }
                        else if (node3.Name == "price")
                        {
                            featured[j]._price=node3.InnerText;
                            FeaturedUI[j].UI_price.text = "$"+featured[j]._price;
                        }
                        else if (node3.Name == "value")
                        {
                            featured[j]._value=node3.InnerText;
                            FeaturedUI[j].UI_value.text = featured[j]._value;
                        }
                    }
                }
            }
        }
    }
}
