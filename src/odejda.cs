/*
 * Defines equipment item types that share one flat block of public integer stats plus a name, and
 * a typed collection for each item kind. Each collection stores a copy made by BaseObject.Clone
 * when an item is added, so the caller's object and the stored one change independently
 * afterwards. Getters and enumerators hand back the stored instances themselves. Clone walks
 * public fields by reflection, copying values and cloning whatever implements ICloneable, then
 * goes into IList and IDictionary fields to clone their cloneable elements. Clothes._ToString
 * flattens the stat block into one space-separated line ending with the name.
 */
using System;
using System.Reflection;
using System.Collections;


namespace Odejda
{
   /// <summary>
   /// Base for objects copied field by field through reflection; only public fields take part in
   /// Clone, so non-public state in the copy is whatever the new instance's constructor sets.
   /// </summary>
   [Serializable ]
	public	abstract class	  BaseObject: ICloneable
	{
		/// <summary>
		/// Builds a new instance of the runtime type, which needs a public parameterless
		/// constructor, and fills it from this object's public fields. pos pairs fis[pos] with fi,
		/// relying on the two GetFields calls, both made on the same type, to list fields in the
		/// same order.
		/// </summary>
		public object Clone()
		{
		   
		   object newobj=Activator.CreateInstance(this.GetType());
		   FieldInfo[] fis= newobj.GetType().GetFields();
		   int pos = 0;
		   // get the current type fields and iterate
		   foreach( FieldInfo fi in this.GetType().GetFields())
		   {
		      // test if this particular field implements icloneable
		      // String implements ICloneable, and its Clone returns the same instance, so name is
		      // shared rather than duplicated. A null value in a cloneable field is copied as
		      // null.
		      Type ICloneType=fi.FieldType.GetInterface("ICloneable",true);      
		      // The test uses the field's declared type, not the runtime type of its value, so a
		      // field declared as object that holds a cloneable value is copied by reference. The
		      // int fields of Clothes take the else branch, since Int32 does not implement
		      // ICloneable.
		      if(ICloneType!=null) // if it does, we will clone the archetype and set it in the newly created object
		      {
		        ICloneable  IC=(ICloneable)fi.GetValue(this);
		        fis[pos].SetValue(newobj,IC==null ? null : IC.Clone());
		      }
		      else // otherwise we will just copy the value
		      {
		      // A value-type field is written as a boxed copy, giving the new object its own
		      // value; any other reference is shared by both objects.
		      fis[pos].SetValue(newobj,fi.GetValue(this ));
		      }
		      // check if this is a record container 
		      // (as much as IList defines even more than a RecordCountainer , this should be enough for this purpose
		      // String also implements IEnumerable. It matches neither IList nor IDictionary
		      // below, so name passes through this block untouched, even when it is null.
		      Type IEnumerableType=fi.FieldType.GetInterface("IEnumerable",true);
		      // Runs after the copy above, so the collection reached later through newobj is
		      // whatever that step stored. For an ArrayList or Hashtable field that is a shallow
		      // clone whose elements are still the originals until replaced below. A null
		      // collection field makes the foreach below throw NullReferenceException.
		      if(IEnumerableType!=null)
		      {
		        // if it is , we iterate through all of its members
		        // and see if it's members are clonable.
		        IEnumerable RC=(IEnumerable)fi.GetValue(this);
		        // pos2 is the index of the current item, so each clone lands at the same position
		        // in the copied list. It advances for every item, cloneable or not, to keep
		        // positions aligned. Example: for items [a, 5, b] with a and b cloneable,
		        // positions 0 and 2 get clones and position 1 keeps the boxed 5.
		        int pos2=0;
		        Type ListTest=fis[pos].FieldType.GetInterface("IList",true);
		        Type DictTest=fis[pos].FieldType.GetInterface("IDictionary",true);
		        // The IList test comes first, so a field type implementing both IList and
		        // IDictionary takes the list path. Both tests check the declared field type, not
		        // the stored value.
		        if (ListTest!=null ) // this is a plain old IList
		        {
		           IList List=(IList) fis[pos].GetValue(newobj);
		           foreach(object item in RC)
		           { 
		              // test if item is clonable
					  // A null item in the list throws NullReferenceException here.
					  Type ItemType=item.GetType().GetInterface("ICloneable",true);
					  if(ItemType!=null)
					  {
					     List[pos2]=((ICloneable)item).Clone();
					  }
					  pos2++;
		           }
		        }
		        else
		        if (DictTest!=null) // this is a IDictionary
		        {
		           // Entries are read from the source RC and written by key into the copy, so each
		           // key is overwritten in place rather than added again; keys themselves are not
		           // cloned. A null value makes de.Value.GetType() throw NullReferenceException.
		           IDictionary Dict=(IDictionary) fis[pos].GetValue(newobj);
		           foreach(DictionaryEntry de in RC)
		           {
		              Type ItemType=de.Value.GetType().GetInterface("ICloneable",true);
		              if(ItemType!=null)
		              {
		                 Dict[de.Key]=((ICloneable)de.Value).Clone();
		              }
		           }
		           
		        }
		      }
		      
		      
		      pos++;
		   }      
		   // Returned as object; the collection getters cast the stored clone back to their item
		   // type.
		   return newobj;
		}
	}
	/// <summary>
	/// One item with a fixed stat block. All fields are public, so Clone copies every one of them,
	/// and each is an int except name. A fresh instance has every stat at 0 and name null.
	/// </summary>
	public class Clothes : BaseObject
	{
	   public	int			index;
	   public	int			statLev;
	   public	int			statStr;
	   public	int			statDex;
	   public	int			statInt;
	   public	int			statCon;
	   public	int			statInl;
	   public	int			statWiz;
	   public	int			statKnife;
	   public	int			statAxe;
	   public	int			statSword;
	   public	int			statHammer;
	   public	int			statStaff;
	   public	int			addStr;
	   public	int			addDex;
	   public	int			addInt;
	   public	int			addCon;
	   public	int			addInl;
	   public	int			addWiz;

	   public	int			addKnife;
	   public	int			addAxe;
	   public	int			addSword;
	   public	int			addHammer;
	   public	int			addStaff;

	   public	int			krit;
	   public	int			antikrit;
	   public	int			uvorot;
	   public	int			antiuvorot;
	   public	int			parirovanie;
	   public	int			kontr;
	   		
	   public	int			block_shit;
	   public	int			addLife;
	   public	int			addArmorGolova;
	   public	int			addArmorGrud;
	   public	int			addArmorJivot;
	   public	int			addArmorPojas;
	   public	int			addArmorNogi;
	   public	int			addDefense;
	   public	int			regeneration;
	   public	int			addKritPower;

	   public	int			addDamagePower;

	   public	int			addDrobashii;
	   public	int			addRejushii;
	   
	   public	int			addKulushii;

	   public	int			addRubashii;

	   public	int			weight;
	   public	int			price;
	   public	int			durability;
	   public	int			twoHanded;
	   public	int			secondWeapon;
	   public	int			addMinDamage;
	   public	int			addMaxDamage;
	   public	int			cherezBronu;
	   public	string  	name;

	   /// <summary>
	   /// Joins the stats from statLev through cherezBronu with single spaces and appends name
	   /// last; index is not written. If name is null, the concatenation adds nothing and the line
	   /// ends with a space. Example: statLev 5, statStr 12, all others 0, name "Cap" gives "5 12 0
	   /// ... 0 Cap". Anything that reads this line back has to take the values in this exact
	   /// order.
	   /// </summary>
	   public string _ToString()
	   {	
	   		return Convert.ToString(statLev)+' '
								+Convert.ToString(	statStr	)+' '
								+Convert.ToString(	statDex	)+' '
								+Convert.ToString(	statInt	)+' '
								+Convert.ToString(	statCon	)+' '
								+Convert.ToString(	statInl	)+' '
								+Convert.ToString(	statWiz	)+' '

								+Convert.ToString( statKnife)+' '
								+Convert.ToString( statAxe	)+' '
								+Convert.ToString( statSword)+' '
								+Convert.ToString( statHammer)+' '
								+Convert.ToString( statStaff	)+' '
	
								+Convert.ToString( addStr	)+' '
								+Convert.ToString( addDex	)+' '
								+Convert.ToString( addInt	)+' '
								+Convert.ToString( addCon	)+' '
								+Convert.ToString( addInl	)+' '
								+Convert.ToString( addWiz	)+' '

								+Convert.ToString( addKnife	)+' '
								+Convert.ToString( addAxe	)+' '
								+Convert.ToString( addSword	)+' '
								+Convert.ToString( addHammer	)+' '
								+Convert.ToString( addStaff	)+' '

								+Convert.ToString( krit	)+' '
								+Convert.ToString( antikrit	)+' '
								+Convert.ToString( uvorot	)+' '
								+Convert.ToString( antiuvorot	)+' '
								+Convert.ToString( parirovanie	)+' '
								+Convert.ToString( kontr	)+' '

								+Convert.ToString( block_shit	)+' '
								+Convert.ToString( addLife	)+' '
								+Convert.ToString( addArmorGolova)+' '
								+Convert.ToString( addArmorGrud	)+' '
								+Convert.ToString( addArmorJivot	)+' '
								+Convert.ToString( addArmorPojas	)+' '
								+Convert.ToString( addArmorNogi	)+' '
								+Convert.ToString( addDefense)+' '
								+Convert.ToString( regeneration)+' '
								+Convert.ToString( addKritPower	)+' '

								+ Convert.ToString(addDamagePower	)+' '

								+Convert.ToString( addDrobashii	)+' '
								+Convert.ToString( addRejushii	)+' '

								+Convert.ToString( addKulushii)+' '

								+Convert.ToString( addRubashii	)+' '

								+Convert.ToString( weight	)+' '
								+Convert.ToString( price	)+' '
								+Convert.ToString( durability	)+' '
								+Convert.ToString( twoHanded	)+' '
								+Convert.ToString( secondWeapon	)+' '
								+Convert.ToString( addMinDamage	)+' '
								+Convert.ToString( addMaxDamage	)+' '
								+Convert.ToString( cherezBronu	)+' '
								+name;
	   }


	}
   /// <summary>
   /// Armor adds no field, so its instances use the inherited Clothes.index.
   /// </summary>
   public class Armor : Clothes
	{
	}
   /// <summary>
   /// Helmet declares its own index, which hides Clothes.index: writing index through a Helmet
   /// reference and reading it through a Clothes reference reach two separate fields. Each item
   /// kind below that redeclares index behaves the same way, and Clone copies both fields.
   /// </summary>
   public class Helmet : Clothes
	{
	   public	int			index;
	}
   public class Necklace : Clothes
	{
	   public	int			index;
	}
   public class Earing: Clothes
	{
	   public	int			index;
	}
   public class Boot : Clothes
	{
	   public	int			index;
	}
   public class Plash : Clothes
	{
	   public	int			index;
	}
   public class Shield : Clothes
	{
	   public	int			index;
	}
   public class Shirt : Clothes
	{
	   public	int			index;
	}
   public class Weapon : Clothes
	{
	   public	int			index;
	}
   public class Ring : Clothes
	{
	   public	int			index;
	}
   public class Glove : Clothes
	{
	   public	int			index;
	}


   /// <summary>
   /// Typed wrapper over a private ArrayList of Armor, so items enter only through AddArmor and
   /// come out as the stored clones.
   /// </summary>
   public class Armors : IEnumerable
	{
	   private	ArrayList	armorList;
	   public Armors()
	   {
		  armorList = new ArrayList();
	   }
	   /// <summary>
	   /// Storing a clone means later edits to the argument do not reach the stored item. A null
	   /// armor throws NullReferenceException at armor.Clone().
	   /// </summary>
	   public void AddArmor(Armor armor)
	   {
		  // Clone makes an instance of armor's own runtime type, so a subclass instance stays that
		  // subclass.
		  armorList.Add(armor.Clone());
	   }
	   /// <summary>
	   /// Returns the stored instance, not a copy, so changes made through it show up on the next
	   /// GetArmor. An index outside 0 to ArmorCount-1 throws ArgumentOutOfRangeException from
	   /// ArrayList. The cast holds because AddArmor stores only clones of Armor instances.
	   /// </summary>
	   public Armor GetArmor(int index)
	   {
		  return (Armor)armorList[index];
	   }
	   /// <summary>
	   /// Items after the removed position shift down by one, so an index kept from before the call
	   /// points one item further along. Example: removing 1 from [a, b, c] makes c index 1.
	   /// </summary>
	   public void RemoveArmor(int armorToRemove)
	   {
		  armorList.RemoveAt(armorToRemove);
	   }
	   public int ArmorCount
	   {
		  get { return armorList.Count; }
	   }
	   public void ClearAllArmors()
	   {
		  armorList.Clear();
	   }
	   /// <summary>
	   /// ArrayList.Contains compares with Equals, which none of these classes overrides, so
	   /// matching is by reference. The object that was passed to AddArmor is not found, since a
	   /// clone was stored; an instance obtained from GetArmor or the enumerator is found.
	   /// </summary>
	   public bool ArmorIsPresent(Armor armor)
	   {
		  return armorList.Contains(armor);
	   }
	   /// <summary>
	   /// Yields the stored instances in insertion order; adding or removing while enumerating
	   /// makes the ArrayList enumerator throw InvalidOperationException.
	   /// </summary>
	   public IEnumerator GetEnumerator()
	   {
		  return armorList.GetEnumerator();
	   }
	}


   /// <summary>
   /// Same rules as Armors for Helmet items: clone on add, stored instance on get, and reference
   /// matching in HelmetIsPresent.
   /// </summary>
   public class Helmets : IEnumerable
	{
	   private	ArrayList	helmetList;
	   public Helmets()
	   {
		  helmetList = new ArrayList();
	   }
	   public void AddHelmet(Helmet helmet)
	   {
		  helmetList.Add(helmet.Clone());
	   }
	   public Helmet GetHelmet(int index)
	   {
		  return (Helmet)helmetList[index];
	   }
	   public void RemoveHelmet(int helmetToRemove)
	   {
		  helmetList.RemoveAt(helmetToRemove);
	   }
	   public int HelmetCount
	   {
		  get { return helmetList.Count; }
	   }
	   public void ClearAllHelmets()
	   {
		  helmetList.Clear();
	   }
	   public bool HelmetIsPresent(Helmet helmet)
	   {
		  return helmetList.Contains(helmet);
	   }
	   public IEnumerator GetEnumerator()
	   {
		  return helmetList.GetEnumerator();
	   }
	}


   /// <summary>
   /// Same rules as Armors for Necklace items: clone on add, stored instance on get, and reference
   /// matching in NecklaceIsPresent.
   /// </summary>
   public class Necklaces : IEnumerable
	{
	   private	ArrayList	necklaceList;
	   public Necklaces()
	   {
		  necklaceList = new ArrayList();
	   }
	   public void AddNecklace(Necklace necklace)
	   {
		  necklaceList.Add(necklace.Clone());
	   }
	   public Necklace GetNecklace(int index)
	   {
		  return (Necklace)necklaceList[index];
	   }
	   public void RemoveNecklace(int necklaceToRemove)
	   {
		  necklaceList.RemoveAt(necklaceToRemove);
	   }
	   public int NecklaceCount
	   {
		  get { return necklaceList.Count; }
	   }
	   public void ClearAllNecklaces()
	   {
		  necklaceList.Clear();
	   }
	   public bool NecklaceIsPresent(Necklace necklace)
	   {
		  return necklaceList.Contains(necklace);
	   }
	   public IEnumerator GetEnumerator()
	   {
		  return necklaceList.GetEnumerator();
	   }
	}


   /// <summary>
   /// Same rules as Armors for Earing items; EaringIsPresent finds only stored instances, not the
   /// objects passed in.
   /// </summary>
   public class Earings : IEnumerable
	{
	   private	ArrayList	earingList;
	   public Earings()
	   {
		  earingList = new ArrayList();
	   }
	   public void AddEaring(Earing earing)
	   {
		  earingList.Add(earing.Clone());
	   }
	   public Earing GetEaring(int index)
	   {
		  return (Earing)earingList[index];
	   }
	   public void RemoveEaring(int earingToRemove)
	   {
		  earingList.RemoveAt(earingToRemove);
	   }
	   public int EaringsCount
	   {
		  get { return earingList.Count; }
	   }
	   public void ClearAllEarings()
	   {
		  earingList.Clear();
	   }
	   public bool EaringIsPresent(Earing earing)
	   {
		  return earingList.Contains(earing);
	   }
	   public IEnumerator GetEnumerator()
	   {
		  return earingList.GetEnumerator();
	   }
	}


   /// <summary>
   /// Same rules as Armors for Boot items; GetBoot returns the stored clone, so edits through it
   /// persist in the collection.
   /// </summary>
   public class Boots : IEnumerable
	{
	   private	ArrayList	bootList;
	   public Boots()
	   {
		  bootList = new ArrayList();
	   }
	   public void AddBoot(Boot boot)
	   {
		  bootList.Add(boot.Clone());
	   }
	   public Boot GetBoot(int index)
	   {
		  return (Boot)bootList[index];
	   }
	   public void RemoveBoot(int bootToRemove)
	   {
		  bootList.RemoveAt(bootToRemove);
	   }
	   public int BootsCount
	   {
		  get { return bootList.Count; }
	   }
	   public void ClearAllBoots()
	   {
		  bootList.Clear();
	   }
	   public bool BootIsPresent(Boot boot)
	   {
		  return bootList.Contains(boot);
	   }
	   public IEnumerator GetEnumerator()
	   {
		  return bootList.GetEnumerator();
	   }
	}


   /// <summary>
   /// Same rules as Armors for Shield items; RemoveShield shifts the later indices down by one.
   /// </summary>
   public class Shields : IEnumerable
	{
	   private	ArrayList	shieldList;
	   public Shields()
	   {
		  shieldList = new ArrayList();
	   }
	   public void AddShield(Shield shield)
	   {
		  shieldList.Add(shield.Clone());
	   }
	   public Shield GetShield(int index)
	   {
		  return (Shield)shieldList[index];
	   }
	   public void RemoveShield(int shieldToRemove)
	   {
		  shieldList.RemoveAt(shieldToRemove);
	   }
	   public int ShieldsCount
	   {
		  get { return shieldList.Count; }
	   }
	   public void ClearAllShields()
	   {
		  shieldList.Clear();
	   }
	   public bool ShieldIsPresent(Shield shield)
	   {
		  return shieldList.Contains(shield);
	   }
	   public IEnumerator GetEnumerator()
	   {
		  return shieldList.GetEnumerator();
	   }
	}


   /// <summary>
   /// Same rules as Armors for Shirt items: clone on add and stored instance on get.
   /// </summary>
   public class Shirts : IEnumerable
	{
	   private	ArrayList	shirtList;
	   public Shirts()
	   {
		  shirtList = new ArrayList();
	   }
	   public void AddShirt(Shirt shirt)
	   {
		  shirtList.Add(shirt.Clone());
	   }
	   public Shirt GetShirt(int index)
	   {
		  return (Shirt)shirtList[index];
	   }
	   public void RemoveShirt(int shirtToRemove)
	   {
		  shirtList.RemoveAt(shirtToRemove);
	   }
	   public int ShirtsCount
	   {
		  get { return shirtList.Count; }
	   }
	   public void ClearAllShirts()
	   {
		  shirtList.Clear();
	   }
	   public bool ShirtIsPresent(Shirt shirt)
	   {
		  return shirtList.Contains(shirt);
	   }
	   public IEnumerator GetEnumerator()
	   {
		  return shirtList.GetEnumerator();
	   }
	}


   /// <summary>
   /// Same rules as Armors for Weapon items; AddWeapon stores a clone of the weapon's own runtime
   /// type.
   /// </summary>
   public class Weapons : IEnumerable
	{
	   private	ArrayList	weaponList;
	   public Weapons()
	   {
		  weaponList = new ArrayList();
	   }
	   public void AddWeapon(Weapon weapon)
	   {
		  weaponList.Add(weapon.Clone());
	   }
	   public Weapon GetWeapon(int index)
	   {
		  return (Weapon)weaponList[index];
	   }
	   public void RemoveWeapon(int weaponToRemove)
	   {
		  weaponList.RemoveAt(weaponToRemove);
	   }
	   public int WeaponsCount
	   {
		  get { return weaponList.Count; }
	   }
	   public void ClearAllWeapons()
	   {
		  weaponList.Clear();
	   }
	   public bool WeaponIsPresent(Weapon weapon)
	   {
		  return weaponList.Contains(weapon);
	   }
	   public IEnumerator GetEnumerator()
	   {
		  return weaponList.GetEnumerator();
	   }
	}


   /// <summary>
   /// Same rules as Armors for Ring items; RingIsPresent matches by reference against the stored
   /// clones.
   /// </summary>
   public class Rings : IEnumerable
	{
	   private	ArrayList	ringList;
	   public Rings()
	   {
		  ringList = new ArrayList();
	   }
	   public void AddRing(Ring ring)
	   {
		  ringList.Add(ring.Clone());
	   }
	   public Ring GetRing(int index)
	   {
		  return (Ring)ringList[index];
	   }
	   public void RemoveRing(int ringToRemove)
	   {
		  ringList.RemoveAt(ringToRemove);
	   }
	   public int RingsCount
	   {
		  get { return ringList.Count; }
	   }
	   public void ClearAllRings()
	   {
		  ringList.Clear();
	   }
	   public bool RingIsPresent(Ring ring)
	   {
		  return ringList.Contains(ring);
	   }
	   public IEnumerator GetEnumerator()
	   {
		  return ringList.GetEnumerator();
	   }
	}


   /// <summary>
   /// Same rules as Armors for Glove items: clone on add, stored instance on get, and reference
   /// matching.
   /// </summary>
   public class Gloves : IEnumerable
	{
	   private	ArrayList	gloveList;
	   public Gloves()
	   {
		  gloveList = new ArrayList();
	   }
	   public void AddGlove(Glove glove)
	   {
		  gloveList.Add(glove.Clone());
	   }
	   public Glove GetGlove(int index)
	   {
		  return (Glove)gloveList[index];
	   }
	   public void RemoveGlove(int gloveToRemove)
	   {
		  gloveList.RemoveAt(gloveToRemove);
	   }
	   public int GlovesCount
	   {
		  get { return gloveList.Count; }
	   }
	   public void ClearAllGloves()
	   {
		  gloveList.Clear();
	   }
	   public bool GloveIsPresent(Glove glove)
	   {
		  return gloveList.Contains(glove);
	   }
	   public IEnumerator GetEnumerator()
	   {
		  return gloveList.GetEnumerator();
	   }
	}

   /// <summary>
   /// Holds Plash items with the same clone-on-add, stored-instance-on-get and reference-matching
   /// rules as the other collections.
   /// </summary>
   public class Plashi_ : IEnumerable
   {
	   private	ArrayList	plashiList;
	   public Plashi_()
	   {
		  plashiList = new ArrayList();
	   }
	   public void AddPlash(Plash plash)
	   {
		  plashiList.Add(plash.Clone());
	   }
	   public Plash GetPlash(int index)
	   {
		  return (Plash)plashiList[index];
	   }
	   public void RemovePlash(int plashToRemove)
	   {
		  plashiList.RemoveAt(plashToRemove);
	   }
	   public int PlashiCount
	   {
		  get { return plashiList.Count; }
	   }
	   public void ClearAllPlashi()
	   {
		  plashiList.Clear();
	   }
	   public bool PlashIsPresent(Plash plash)
	   {
		  return plashiList.Contains(plash);
	   }
	   public IEnumerator GetEnumerator()
	   {
		  return plashiList.GetEnumerator();
	   }
	}



}
