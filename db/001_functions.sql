-- T-SQL functions that the code's SQL uses, as stored functions.
DELIMITER //
CREATE FUNCTION getdate() RETURNS DATETIME NOT DETERMINISTIC
BEGIN
  RETURN NOW();
END //
DELIMITER ;
