/*
 * Tests the Odejda item classes: that Clone copies an item field by field, including items held in
 * list and dictionary fields; that _ToString writes a fixed row of numbers and then the name; and
 * that each slot list stores, finds, removes and clears items. Each test builds its own objects,
 * so the tests share no state and can run in any order.
 */
using System;
using System.Collections;
using System.Linq;
using Odejda;
using Xunit;

/// <summary>
/// Exists only to give Clone an ArrayList field and a Hashtable field to copy, since BaseObject
/// itself is what gets cloned.
/// </summary>
public class Bag : BaseObject
{
    public ArrayList items = new ArrayList();
    public Hashtable byName = new Hashtable();
}

public class OdejdaTests
{
    [Fact]
    public void CloneCopiesAnItemFieldByField()
    {
        var h = new Helmet { index = 4, statStr = 7, addLife = 20, name = "Cap" };
        ((Clothes)h).index = 9;

        var copy = Assert.IsType<Helmet>(h.Clone());

        Assert.NotSame(h, copy);
        Assert.Equal(4, copy.index);
        Assert.Equal(9, ((Clothes)copy).index);
        Assert.Equal(7, copy.statStr);
        Assert.Equal(20, copy.addLife);
        Assert.Equal("Cap", copy.name);
        // Changing both index fields and a stat on the copy, then reading the original, shows the
        // copy shares no fields with the original.
        copy.statStr = 1;
        ((Clothes)copy).index = 2;
        Assert.Equal(7, h.statStr);
        Assert.Equal(9, ((Clothes)h).index);
    }

    [Fact]
    public void CloneClonesTheItemsOfListAndDictionaryFields()
    {
        var bag = new Bag();
        bag.items.Add(new Ring { statDex = 1 });
        bag.items.Add(new Boot { statDex = 2 });
        bag.byName["cape"] = new Plash { statDex = 3 };

        // Both collections and every item in them must be new objects of the same runtime type, so
        // a Ring stays a Ring and the Plash under "cape" stays a Plash.
        var copy = (Bag)bag.Clone();

        Assert.NotSame(bag.items, copy.items);
        Assert.Equal(2, copy.items.Count);
        for (int i = 0; i < 2; i++)
        {
            Assert.NotSame(bag.items[i], copy.items[i]);
            Assert.IsType(bag.items[i].GetType(), copy.items[i]);
            Assert.Equal(i + 1, ((Clothes)copy.items[i]).statDex);
        }
        Assert.NotSame(bag.byName, copy.byName);
        var cape = Assert.IsType<Plash>(copy.byName["cape"]);
        Assert.NotSame(bag.byName["cape"], cape);
        Assert.Equal(3, cape.statDex);
    }

    [Fact]
    public void ToStringWritesTheStatsInOrderWithTheNameLast()
    {
        var cap = new Helmet { statLev = 3, statStr = 10, name = "Iron Cap" };
        // Worked example: 3 and 10 fill the first two number fields, 50 zeros fill the rest,
        // making 52 numbers, and the name follows.
        Assert.Equal("3 10 " + string.Concat(Enumerable.Repeat("0 ", 50)) + "Iron Cap", cap._ToString());

        var sword = new Weapon { cherezBronu = 5, name = "Long Sword" };
        // cherezBronu is the last of the 52 numbers, the one written just before the name.
        Assert.Equal(string.Concat(Enumerable.Repeat("0 ", 51)) + "5 Long Sword", sword._ToString());

        var unnamed = new Armor { price = 8 };
        var fields = unnamed._ToString().Split(' ');
        // 52 numbers each end with a space and the name is empty, so splitting gives 53 pieces and
        // the last piece is empty.
        Assert.Equal(53, fields.Length);
        Assert.Equal("8", fields[45]);
        Assert.Equal("", fields[52]);
    }

    [Fact]
    public void ArmorsStoresCopies()
    {
        var armors = new Armors();
        var a = new Armor { statLev = 1 };
        armors.AddArmor(a);
        armors.AddArmor(new Armor { statLev = 2 });
        armors.AddArmor(new Armor { statLev = 3 });
        a.statLev = 100;

        Assert.Equal(3, armors.ArmorCount);
        // The list holds a copy of a, so raising a's statLev to 100 afterwards leaves the stored
        // item at 1, and a itself is not reported as present.
        Assert.False(armors.ArmorIsPresent(a));
        Assert.True(armors.ArmorIsPresent(armors.GetArmor(0)));
        Assert.Equal(1, armors.GetArmor(0).statLev);
        Assert.Equal(new[] { 1, 2, 3 }, armors.Cast<Armor>().Select(x => x.statLev));

        armors.RemoveArmor(0);
        Assert.Equal(2, armors.ArmorCount);
        Assert.Equal(2, armors.GetArmor(0).statLev);
        Assert.Equal(3, armors.GetArmor(1).statLev);
        // After the removal only indices 0 and 1 exist, so index 2 throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => armors.GetArmor(2));

        armors.ClearAllArmors();
        Assert.Equal(0, armors.ArmorCount);
        Assert.Empty(armors.Cast<Armor>());
    }

    /// <summary>
    /// Runs one shared check on a slot list through delegates, because each list class has its own
    /// method names. T needs new() so the helper can build items.
    /// </summary>
    static void Slot<T>(IEnumerable list, Action<T> add, Func<int, T> get, Action<int> remove,
                        Func<int> count, Action clear, Func<T, bool> present) where T : Clothes, new()
    {
        var a = new T { statLev = 1 };
        add(a);
        add(new T { statLev = 2 });
        Assert.Equal(2, count());
        // a keeps the same stats as the stored item, yet it is still not reported as present,
        // because the list keeps its own copy.
        Assert.False(present(a));
        Assert.True(present(get(0)));
        Assert.Equal(new[] { 1, 2 }, list.Cast<T>().Select(x => x.statLev));
        remove(0);
        Assert.Equal(2, get(0).statLev);
        Assert.Equal(1, count());
        clear();
        Assert.Equal(0, count());
    }

    [Fact]
    public void TheOtherSlotListsKeepTheirItems()
    {
        var h = new Helmets(); Slot<Helmet>(h, h.AddHelmet, h.GetHelmet, h.RemoveHelmet, () => h.HelmetCount, h.ClearAllHelmets, h.HelmetIsPresent);
        var n = new Necklaces(); Slot<Necklace>(n, n.AddNecklace, n.GetNecklace, n.RemoveNecklace, () => n.NecklaceCount, n.ClearAllNecklaces, n.NecklaceIsPresent);
        var e = new Earings(); Slot<Earing>(e, e.AddEaring, e.GetEaring, e.RemoveEaring, () => e.EaringsCount, e.ClearAllEarings, e.EaringIsPresent);
        var b = new Boots(); Slot<Boot>(b, b.AddBoot, b.GetBoot, b.RemoveBoot, () => b.BootsCount, b.ClearAllBoots, b.BootIsPresent);
        var s = new Shields(); Slot<Shield>(s, s.AddShield, s.GetShield, s.RemoveShield, () => s.ShieldsCount, s.ClearAllShields, s.ShieldIsPresent);
        var t = new Shirts(); Slot<Shirt>(t, t.AddShirt, t.GetShirt, t.RemoveShirt, () => t.ShirtsCount, t.ClearAllShirts, t.ShirtIsPresent);
        var w = new Weapons(); Slot<Weapon>(w, w.AddWeapon, w.GetWeapon, w.RemoveWeapon, () => w.WeaponsCount, w.ClearAllWeapons, w.WeaponIsPresent);
        var r = new Rings(); Slot<Ring>(r, r.AddRing, r.GetRing, r.RemoveRing, () => r.RingsCount, r.ClearAllRings, r.RingIsPresent);
        var g = new Gloves(); Slot<Glove>(g, g.AddGlove, g.GetGlove, g.RemoveGlove, () => g.GlovesCount, g.ClearAllGloves, g.GloveIsPresent);
        var p = new Plashi_(); Slot<Plash>(p, p.AddPlash, p.GetPlash, p.RemovePlash, () => p.PlashiCount, p.ClearAllPlashi, p.PlashIsPresent);
    }
}
