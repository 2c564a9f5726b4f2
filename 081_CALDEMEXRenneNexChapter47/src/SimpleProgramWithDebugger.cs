/*
 * Builds a fixed list of six graded students, then prints the class average and the names of the
 * highest and lowest graded students. Main fills the shared ArrayList first; the average and both
 * scans read it and cast each item back to Student.
 */
using System;
using System.Collections;
namespace CALDEMEX.RenneNex.Chapter47
{
	///<summary>
	/// Using the debugger
	///</summary>
	class Student
	{
		private string m_name;
		private double m_grade;
		public Student(string name, double grade)
		{
			m_name = name;
			m_grade = grade;
		}
		public double Grade
		{
			get
			{
				return m_grade;
			}
			set
			{
				m_grade = value;
			}
		}
		public string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}
	}
	class SimpleDebuggingClass
	{
		private ArrayList m_list = new ArrayList();
		protected void CreateStudentList()
		{
			m_list.Add(new Student("Avery", 100.0));
			m_list.Add(new Student("Blake", 90.0));
			m_list.Add(new Student("Casey", 92.5));
			m_list.Add(new Student("Devon", 75));
			m_list.Add(new Student("Emery", 46.8));
			m_list.Add(new Student("Finley", 70));
		}
		protected double CalculateAverageGrade()
		{
			double accumulation = 0;
			for( int i = 0; i < m_list.Count; i++ )
			{
				accumulation = accumulation + ((Student)m_list[i]).Grade;
			}
			// An empty list gives 0 divided by 0, which is NaN. Here the sum is 474.3, so the
			// average is 79.05.
			double averageGrade = accumulation / m_list.Count;
			return averageGrade;
		}
		protected Student GetSmartest()
		{
			// Starting at 0 with a strict < means ties keep the first student found, and if no
			// grade exceeds 0 the result stays null.
			double smartestGrade = 0;
			Student smartestStudent = null;
			for( int i = 0; i < m_list.Count; i++ )
			{
				if( smartestGrade < ((Student)m_list[i]).Grade )
				{
					smartestGrade = ((Student)m_list[i]).Grade;
					smartestStudent = ((Student)m_list[i]);
				}
			}
			return smartestStudent;
		}
		protected Student GetLeastSmartest()
		{
			// Any grade below MaxValue replaces it on the first pass; here Emery at 46.8 is
			// returned.
			double leastSmartestGrade = double.MaxValue;
			Student leastSmartestStudent = null;
			for( int i = 0; i < m_list.Count; i++ )
			{
				if( leastSmartestGrade > ((Student)m_list[i]).Grade )
				{
					leastSmartestGrade = ((Student)m_list[i]).Grade;
					leastSmartestStudent = ((Student)m_list[i]);
				}
			}
			return leastSmartestStudent;
		}
		[STAThread]
		static void Main(string[] args)
		{
			SimpleDebuggingClass instance = new SimpleDebuggingClass();
			instance.CreateStudentList();
			double average = instance.CalculateAverageGrade();
			Console.WriteLine("Average grade in the class is: {0}", average);
			Student student1 = instance.GetSmartest();
			Student student2 = instance.GetLeastSmartest();
			Console.WriteLine("The smartest person in the class is: {0}", student1.Name);
			Console.WriteLine("The least smartest person in the class is: {0}", student2.Name);
			// Waits for Enter so the output stays visible.
			Console.ReadLine();
		}
	}
}
