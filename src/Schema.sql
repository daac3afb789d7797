-- Costing Monitor database: the plainest form of every table, column and function that the
-- program's SQL names, and the rows its start needs (the company of ClientId 1, branch 1, the
-- Cost Type and Item Category lists).
CREATE SCHEMA costing;
CREATE SCHEMA magento;

CREATE TABLE comn_companydetail(client_id int PRIMARY KEY, companyname text);
CREATE TABLE comn_erpsettings(settingid int PRIMARY KEY, settingvalue text);
-- settingvalueid is text: the form's lists take their values as strings.
CREATE TABLE settingvaluemaster(settingid int, settingvalueid text, valuename text, PRIMARY KEY(settingid, settingvalueid));
CREATE TABLE branchmaster(branchid int PRIMARY KEY, branchname text, isactive boolean DEFAULT TRUE);
CREATE TABLE comn_formmaster(formid int PRIMARY KEY, caption text);
CREATE TABLE sec_usermaster(id int PRIMARY KEY, username text);
CREATE TABLE comn_servicelog(id serial PRIMARY KEY, clientid int, branchid int, userid int, machine text, message text, errordetail text, loggedon timestamp DEFAULT now());

-- Stock rows of each branch; costing sets cost and isdone.
CREATE TABLE temp_stockdet(id serial PRIMARY KEY, branchid int, itemid int, docdate date, qty numeric, rate numeric, cost numeric, isdone boolean);

CREATE TABLE costing.stk_coststatus(id serial PRIMARY KEY, branchid int, iscosting boolean DEFAULT FALSE, ispaused boolean DEFAULT FALSE,
  pausedby int, pausedon timestamp, coststartdate date, costenddate date, startrow int DEFAULT 0, maxrow int DEFAULT 0,
  costupdatedon timestamp, costupdatedby text, lastdocdate date, lastformid int, modifiedon timestamp, modifiedby text,
  costtype int, itemcat int, isactive boolean DEFAULT TRUE);

CREATE TABLE costing.stk_costschedule(id serial PRIMARY KEY, branchid int, starthour int, startminute int, stophour int, stopminute int,
  days text[], isfailedmail boolean, issucessmail boolean, costtype int, itemcat int, isalter boolean, mailconfigid int, erpclientid int,
  isactive boolean DEFAULT TRUE);
CREATE TABLE magento.sync_mailconfig(mailconfigid serial PRIMARY KEY, frommail text, frompwd text, tomail text, ccmail text, bccmail text,
  subject text, sign text, smtpport int, isactive boolean DEFAULT TRUE);
CREATE TABLE costing.stk_costschedule_db(erpclientid int PRIMARY KEY, clientid int, serverip text, port text, dbname text);

-- Opens the branch's costing: its rows after the last costed doc date, up to today, become the
-- work (isdone FALSE), and its status row starts at row 1 of that many rows.
CREATE FUNCTION fun_updatecost(p_branchid int, p_isnew boolean, p_userid int, p_costtype int, p_itemcat int) RETURNS int AS $$
DECLARE v_last date; v_count int;
BEGIN
  IF NOT EXISTS(SELECT 1 FROM costing.stk_coststatus WHERE branchid=p_branchid AND isactive) THEN
    INSERT INTO costing.stk_coststatus(branchid) VALUES(p_branchid);
  END IF;
  SELECT lastdocdate INTO v_last FROM costing.stk_coststatus WHERE branchid=p_branchid AND isactive;
  UPDATE temp_stockdet SET isdone=FALSE WHERE branchid=p_branchid AND docdate>COALESCE(v_last,'-infinity') AND docdate<=current_date;
  GET DIAGNOSTICS v_count = ROW_COUNT;
  UPDATE costing.stk_coststatus SET iscosting=TRUE, ispaused=FALSE, startrow=1, maxrow=v_count,
    coststartdate=COALESCE(v_last+1, (SELECT min(docdate) FROM temp_stockdet WHERE branchid=p_branchid), current_date),
    costenddate=current_date, costtype=p_costtype, itemcat=p_itemcat, modifiedon=now(), modifiedby=p_userid
  WHERE branchid=p_branchid AND isactive;
  RETURN v_count;
END $$ LANGUAGE plpgsql;

-- Costs the work rows at OFFSET p_start LIMIT p_limit in docdate order: each row's cost is the
-- weighted average rate of its item over the branch's rows up to it. The start row moves past
-- the batch (at most max row), and the last batch ends the costing.
CREATE FUNCTION fun_updatecostcalc(p_branchid int, p_start int, p_limit int, p_enddate text, p_userid int, p_islast boolean, p_costtype int, p_isalter boolean) RETURNS int AS $$
DECLARE v_end date := to_date(p_enddate, 'DD.Mon.YYYY'); v_count int;
BEGIN
  UPDATE temp_stockdet t SET isdone=TRUE,
    cost=(SELECT sum(p.qty*p.rate)/NULLIF(sum(p.qty),0) FROM temp_stockdet p WHERE p.branchid=t.branchid AND p.itemid=t.itemid AND (p.docdate,p.id)<=(t.docdate,t.id))
  WHERE t.id IN (SELECT w.id FROM temp_stockdet w, costing.stk_coststatus s WHERE s.branchid=p_branchid AND s.isactive AND w.branchid=p_branchid
                   AND w.docdate BETWEEN s.coststartdate AND v_end ORDER BY w.docdate, w.id OFFSET p_start LIMIT p_limit);
  GET DIAGNOSTICS v_count = ROW_COUNT;
  UPDATE costing.stk_coststatus SET startrow=LEAST(p_start+p_limit+1, maxrow), modifiedon=now(), modifiedby=p_userid
  WHERE branchid=p_branchid AND isactive AND iscosting;
  IF p_islast THEN
    UPDATE costing.stk_coststatus SET iscosting=FALSE, costupdatedon=now(), costupdatedby=p_userid,
      lastdocdate=COALESCE((SELECT max(docdate) FROM temp_stockdet WHERE branchid=p_branchid AND isdone AND docdate<=v_end), lastdocdate)
    WHERE branchid=p_branchid AND isactive AND iscosting;
  END IF;
  RETURN v_count;
END $$ LANGUAGE plpgsql;

INSERT INTO comn_companydetail VALUES(1, 'Company');
INSERT INTO branchmaster VALUES(1, 'Main Branch', TRUE);
INSERT INTO sec_usermaster VALUES(1, 'admin');
INSERT INTO settingvaluemaster VALUES(132, '0', 'Weighted Average'), (133, '0', 'All Categories');
