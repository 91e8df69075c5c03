using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Models;
using Mono.Data.Sqlite;
using Xunit;

// The tests set the working folder and StartPath, which every part reads: none runs in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A temporary folder, made both the working folder and SystemArugment.StartPath for one test.
/// </summary>
public sealed class TestFolder : IDisposable
{
    private readonly string previous = Environment.CurrentDirectory;

    public readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

    public TestFolder(params string[] folders)
    {
        Environment.CurrentDirectory = Root;
        new SystemArugment().StartPath = Root;
        foreach (string folder in folders)
        {
            Directory.CreateDirectory(Path.Combine(Root, folder));
        }
    }

    /// <summary>
    /// A fresh myDao.mdb in the folder, made from the schema that ships with DAL.
    /// </summary>
    public TestFolder WithDatabase()
    {
        Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "myDao.sql")));
        return this;
    }

    public void Sql(string sql, params object[] values)
    {
        using (var connection = new SqliteConnection("Data Source=myDao.mdb"))
        {
            connection.Open();
            var command = new SqliteCommand(sql, connection);
            foreach (object value in values)
            {
                command.Parameters.Add(new SqliteParameter { Value = value });
            }
            command.ExecuteNonQuery();
        }
    }

    public void Touch(params string[] files)
    {
        foreach (string file in files)
        {
            File.WriteAllText(Path.Combine(Root, file), "");
        }
    }

    /// <summary>
    /// The values of one attribute over the elements of a written XML file, in document order.
    /// </summary>
    public string[] Read(string file, string attribute)
    {
        return XDocument.Load(Path.Combine(Root, file)).Descendants()
            .Select(element => (string)element.Attribute(attribute)).Where(value => value != null).ToArray();
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = previous;
        Directory.Delete(Root, true);
    }
}
