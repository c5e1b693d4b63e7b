/*
 * Builds a fixed, ordered list of label sets for period bars, each pairing an ElementLabelType
 * option with a string array, and looks entries up by option. The constructor fills the list
 * through add in a set sequence. IndexOf scans that sequence from the front. Because several
 * options are added more than once, the order of the add calls decides which entry a lookup finds.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClassLibrary
{
	/// <summary>
	/// Relies on List&lt;PropertyPeriods&gt; for storage, so entries keep the order in which the
	/// constructor adds them.
	/// </summary>
	public class PropertyPeriodBars : List<PropertyPeriods>{

	/// <summary>
	/// Wraps one option and its label array in a new PropertyPeriods and appends it. The array
	/// reference is passed as given.
	/// </summary>
	void add(ElementLabelType b, string[] c)
	{
		PropertyPeriods d=new PropertyPeriods(b,c);
		this.Add(d);
	}

	/// <summary>
	/// Overloads List.IndexOf with an ElementLabelType argument and returns the matching entry
	/// itself, not its position.
	/// </summary>
	public PropertyPeriods IndexOf(ElementLabelType option)
	{

		// The linear scan stops at the first hit. When several entries share an Option, the one
		// added earliest is returned.
		for(int n=0;n<this.Count;n++)
			if(this[n].Option==option)
				return this[n];

		// Reached on an empty list or when no entry's Option equals the argument, so callers must
		// handle null.
		return null;
	}

	/// <summary>
	/// The entries come in three runs. The second run repeats most options of the first, and the
	/// third covers the _GJ options.
	/// </summary>
	public PropertyPeriodBars(){

// Each array holds a leading number string, a title, then five column labels: annual followed by
// winter, spring, summer and autumn.
string[] a={"1","Solar Power","Annual (kWh)","Winter (kWh/kwp)","Spring (kWh/kwp)","Summer (kWh/kwp)","Autumn (kWh/kwp)"};
add(ElementLabelType.TYPE_SOLAR, a);
// Only element 0 changes here, so the same array instance is passed to all three add calls.
a[0]="13";
add(ElementLabelType.HEAT_SOLAR_HOT_WATER, a);
a[0]="16";
add(ElementLabelType.TANK, a);

string[] b={"2","Space & Water Heating","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.HEAT_ZERO, b);

string[] d={"3","Hot Water","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.HOT_WATER_ZERO, d);

string[] c={"4","Heating","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.HEATING_ZERO, c);

string[] f={"5","Cooling","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.COOLING_ZERO, f);

string[] g={"6","Lights & Appliances","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.LIGHTS_APPLIANCES_ZERO, g);

string[] h={"7","Ventilation (Fans)","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.VENTILATION_LOSS_ZERO, h);

string[] i={"8","Auxiliary (Pumps)","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.AUXILIARY_ZERO, i);

string[] j={"9","Solar Access (NOTE: eQUEST model not Standard compliant)","Annual (%)","Winter (%)","Spring (%)","Summer (%)","Autumn (%)"};
add(ElementLabelType.SOLAR_ACCESS_ZERO, j);


// One array is shared by the heating and cooling envelope options.
string[] k={"10","Le","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.ENVELOPE_HEATING_ZERO, k);
add(ElementLabelType.ENVELOPE_COOLING_ZERO, k);


string[] l={"11","Window-to-Wall Ratio","Annual (%)","Winter (%)","Spring (%)","Summer (%)","Autumn (%)"};
add(ElementLabelType.WINDOW_WALL, l);
add(ElementLabelType.WINDOW_WALL_ZERO, l);

string[] m={"12","NatVent Area","Annual (%)","Winter (%)","Spring (%)","Summer (%)","Autumn (%)"};
add(ElementLabelType.NATVENT_AREA, m);
add(ElementLabelType.NATVENT_AREA_ZERO, m);

string[] n={"13","Ceiling Fans Enabled","Annual (Days)*","Winter (Days)*","Spring (Days)*","Summer (Days)*","Autumn (Days)*"};
add(ElementLabelType.CEILING_FANS_ENABLED, n);
add(ElementLabelType.CEILING_FANS_ENABLED_ZERO, n);


// HEAT_ZERO and the options after it are added a second time. IndexOf returns the first-run
// entries for them.
string[] p={"3","Space & Water Heating","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.HEAT_ZERO, p);

string[] q={"4","Hot Water","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.HOT_WATER_ZERO, q);

string[] r={"5","Heating","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.HEATING_ZERO, r);

string[] s={"6","Cooling","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.COOLING_ZERO, s);

string[] t={"7","Lights & Appliances","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.LIGHTS_APPLIANCES_ZERO, t);

string[] u={"8","Ventilation (Fans)","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.VENTILATION_LOSS_ZERO, u);

string[] v={"9","Auxiliary (Pumps)","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.AUXILIARY_ZERO, v);

string[] w={"10","Le","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.ENVELOPE_HEATING_ZERO, w);
add(ElementLabelType.ENVELOPE_COOLING_ZERO, w);

string[] x={"11","Window-to-Wall Ratio","Annual (%)","Winter (%)","Spring (%)","Summer (%)","Autumn (%)"};
add(ElementLabelType.WINDOW_WALL, x);
add(ElementLabelType.WINDOW_WALL_ZERO, x);

string[] y={"12","NatVent Area","Annual (%)","Winter (%)","Spring (%)","Summer (%)","Autumn (%)"};
add(ElementLabelType.NATVENT_AREA, y);
add(ElementLabelType.NATVENT_AREA_ZERO, y);

string[] z={"13","Ceiling Fans Enabled","Annual (Days)*","Winter (Days)*","Spring (Days)*","Summer (Days)*","Autumn (Days)*"};
add(ElementLabelType.CEILING_FANS_ENABLED, z);
add(ElementLabelType.CEILING_FANS_ENABLED_ZERO, z);


// From here on, one array, aa, is reused and edited in place between add calls.
string[] aa={"3","Space & Water Heating","Annual (GJ)","Winter (GJ)","Spring (GJ)","Summer (GJ)","Autumn (GJ)"};
add(ElementLabelType.HEAT_GJ, aa);

aa[0]="4";
aa[1]="Hot Water";
add(ElementLabelType.HOT_WATER_GJ, aa);


aa[0]="16";
add(ElementLabelType.TANK, aa);

aa[0]="5";
aa[1]="Heating";
add(ElementLabelType.HEATING_GJ, aa);

aa[0]="6";
aa[1]="Cooling";
add(ElementLabelType.COOLING_GJ, aa);

aa[0]="7";
aa[1]="Lights & Appliances";
add(ElementLabelType.LIGHTS_APPLIANCES_GJ, aa);

aa[0]="8";
aa[1]="Ventilation (Fans)";
add(ElementLabelType.VENTILATION_LOSS_GJ, aa);

aa[0]="9";
aa[1]="Auxiliary (Pumps)";
add(ElementLabelType.AUXILIARY_GJ, aa);

aa[0]="10";
aa[1]="Solar Access (NOTE: eQUEST model not Standard compliant)";
add(ElementLabelType.SOLAR_ACCESS_GJ, aa);

aa[0]="11";
aa[1]="Le";
// Both envelope _GJ options receive aa while it holds "11" and "Le".
add(ElementLabelType.ENVELOPE_HEATING_GJ, aa);
add(ElementLabelType.ENVELOPE_COOLING_GJ, aa);

aa[0]="12";
aa[1]="Window-to-Wall Ratio";
add(ElementLabelType.WINDOW_WALL_GJ, aa);
add(ElementLabelType.WINDOW_WALL_GJ_ZERO, aa);

aa[0]="13";
aa[1]="NatVent Area";
add(ElementLabelType.NATVENT_AREA_GJ, aa);
add(ElementLabelType.NATVENT_AREA_GJ_ZERO, aa);

// The final entry, CEILING_FANS_ENABLED_GJ, keeps the GJ column labels, unlike the Days labels of
// the earlier ceiling fan entries.
aa[0]="14";
aa[1]="Ceiling Fans Enabled";
add(ElementLabelType.CEILING_FANS_ENABLED_GJ, aa);
}

	}
}
