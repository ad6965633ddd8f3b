/*
 * Builds, for a delegation, an Employees DataSet with one table of names and external flags, read
 * from a fixed array.
 */
namespace EnterpriseDemo
{
	using System.Data;

	/// The employees of each delegation.
	public class BussinesLogicEmployees
	{
		public enum Delegation {Madrid,Paris,London}

		/// by delegation: name, external
		static object[][] staff={
			new object[]{"Juan Garcia",false,"Pedro Ruiz",true},
			new object[]{"Pierre Martin",false,"Sophie Bernard",true},
			new object[]{"John Smith",false,"Emma Jones",true}};

		public Employees GetEmployees(Delegation delegation)
		{
			Employees employees=new Employees();
			DataTable t=employees.Tables.Add();
			t.Columns.Add("Name");
			t.Columns.Add("External",typeof(bool));
			// The enum value indexes staff, so Madrid (0) reads the first array and the array
			// order must match the enum.
			object[] s=staff[(int)delegation];
			// Entries come in name/flag pairs, so two pairs yield two rows.
			for(int i=0;i<s.Length;i+=2)
				t.Rows.Add(s[i],s[i+1]);
			return employees;
		}
	}

	/// Each employee's name and whether external.
	public class Employees : DataSet
	{
	}
}
