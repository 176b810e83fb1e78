-- MariaDB schema of the Secretaria database (bririvik_bravotra): the tables and columns the pages use.

CREATE TABLE funcao (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Funcao VARCHAR(100) NOT NULL
) DEFAULT CHARSET = utf8mb4;
