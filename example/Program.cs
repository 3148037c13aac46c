// A short example of the Odejda library: fill a few slots, copy an item, print the lines.
using System;
using Odejda;

var helmets = new Helmets();
var weapons = new Weapons();
var rings = new Rings();

var cap = new Helmet { statLev = 3, statStr = 10, addArmorGolova = 5, name = "Iron Cap" };
helmets.AddHelmet(cap);
weapons.AddWeapon(new Weapon { statLev = 4, addMinDamage = 6, addMaxDamage = 12, twoHanded = 1, name = "Great Axe" });
rings.AddRing(new Ring { statLev = 2, addLife = 15, name = "Ring of Life" });

// Clone gives a separate copy: changing it leaves the original alone.
var steelCap = (Helmet)cap.Clone();
steelCap.addArmorGolova = 9;
steelCap.name = "Steel Cap";
helmets.AddHelmet(steelCap);

foreach (Helmet h in helmets) Console.WriteLine(h._ToString());
foreach (Weapon w in weapons) Console.WriteLine(w._ToString());
foreach (Ring r in rings) Console.WriteLine(r._ToString());

Console.WriteLine($"helmets: {helmets.HelmetCount}, weapons: {weapons.WeaponsCount}, rings: {rings.RingsCount}");
