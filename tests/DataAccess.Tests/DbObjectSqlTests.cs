using System;
using System.Data;
using System.IO;
using CommFunctions;
using DataAccess;
using Xunit;

public class DbObjectSqlTests
{
    private readonly DbObjectSql db = new DbObjectSql();
    private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 10);

    private int Count(string sql) => db.ReadRowCount(sql);

    [Fact]
    public void D1_WritesWithTheOperationAndFieldChangeLogs()
    {
        using (TestSettings.Config("WriteOptionLog", "true"))
        using (TestSettings.Config("UpdateOptionLog", "true"))
        {
            db.ExcuteSuccess("insert into tb_datadictionary(tbname,dataziduan,dataname) values('tb_test','strtest','测试内容')");
            Assert.Equal(1, db.ExcuteSuccess("insert into tb_test(strtest) values('" + tag + "')"));
            int id = Count("select max(id) from tb_test");
            Assert.Equal(1, db.ExcuteSuccess("update tb_test set strtest='" + tag + "b' where id=" + id));
            Assert.Equal(1, db.ExcuteSuccess("delete from tb_test where id=" + id));
            Assert.Equal(1, Count("select count(*) from tb_loginoprations where opratetype='添加' and oprations='" + tag + "'"));
            Assert.Equal(1, Count("select count(*) from tb_loginoprations where opratetype='修改' and oprations='id=" + id + "' and opcontent='修改之前的内容：strtest=" + tag + "'"));
            Assert.Equal(1, Count("select count(*) from tb_loginoprations where opratetype='删除' and opcontent like '%strtest=" + tag + "b%'"));
            Assert.Equal(1, Count("select count(*) from tb_dataoptionlog where tbname='tb_test' and infoid='" + id + "' and dataname='测试内容' and datapre='" + tag + "' and datanew='" + tag + "b' and num=1"));
        }
        int logs = Count("select count(*) from tb_loginoprations");
        db.ExcuteSuccess("insert into tb_test(strtest) values('" + tag + "c')");
        Assert.Equal(logs, Count("select count(*) from tb_loginoprations"));
    }

    [Fact]
    public void D2_InsertReturnsTheNewIdentity()
    {
        int first = db.IndertData("insert into tb_test(strtest) values('" + tag + "')");
        int second = db.IndertData("insert into tb_test(strtest) values('" + tag + "')");
        Assert.True(first > 0);
        Assert.Equal(first + 1, second);
    }

    [Fact]
    public void D3_QueriesIntoDataSetReaderAndCount()
    {
        db.ExcuteSuccess("insert into tb_test(strtest) values('" + tag + "')");
        db.ExcuteSuccess("insert into tb_test(strtest) values('" + tag + "')");
        DataSet ds = db.ExcuteDataSet("select * from tb_test where strtest='" + tag.ToUpper() + "  '");
        Assert.Equal(2, ds.Tables[0].Rows.Count);
        using (var reader = db.ExcuteReader("select strtest from tb_test where strtest='" + tag + "'"))
        {
            Assert.True(reader.Read());
            Assert.Equal(tag, reader["strtest"]);
        }
        Assert.Equal(2, Count("select count(*) from tb_test where strtest='" + tag + "'"));
        using (var con = db.CreateConnection())
        {
            con.Open();
            Assert.Equal(ConnectionState.Open, con.State);
        }
    }

    [Fact]
    public void D4_ChecksThatATableExists()
    {
        Assert.True(db.CheckExistsTable("tb_test"));
        Assert.False(db.CheckExistsTable("tb_" + tag));
    }

    [Fact]
    public void D5_AFailingStatementIsLoggedAndGivesNothing()
    {
        Assert.Equal(0, db.ExcuteSuccess("update tb_test set nosuchcolumn='" + tag + "' where id=1"));
        Assert.Equal(0, db.IndertData("insert into tb_test(nosuchcolumn) values('" + tag + "')"));
        Assert.Empty(db.ExcuteDataSet("select nosuchcolumn from tb_test").Tables);
        Assert.Null(db.ExcuteReader("select nosuchcolumn from tb_test"));
        string log = File.ReadAllText(OperatorFile.LOGFILEPATH);
        Assert.Contains("DbObjectSql.ExcuteSuccess.异常：", log);
        Assert.Contains("update tb_test set nosuchcolumn='" + tag + "'", log);
        Assert.Contains("DbObjectSql.IndertData.异常：", log);
    }
}
