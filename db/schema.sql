-- MariaDB schema of the Secretaria database (bririvik_bravotra): the tables and columns the pages use.

CREATE TABLE funcao (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Funcao VARCHAR(100) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE distrito (
  Distrito INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Distrito_Nome VARCHAR(100) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE eventosGeral (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  nomeEvento VARCHAR(150) NOT NULL,
  inscricao TINYINT(1) NOT NULL DEFAULT 0,
  DataEvento DATE NULL,
  DataIni DATE NULL,
  DataFim DATE NULL,
  Distrito INT NULL,
  Evento TEXT NULL,
  LogoEvento VARCHAR(255) NULL,
  codIgreja VARCHAR(50) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE inscritosEventosGeral (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  idEvento INT NOT NULL,
  Evento VARCHAR(150) NULL,
  Identificador VARCHAR(45) NULL,
  Nome VARCHAR(150) NOT NULL,
  Nascimento DATE NULL,
  Contato VARCHAR(50) NULL,
  Email VARCHAR(150) NULL,
  Igreja VARCHAR(100) NULL,
  Documento VARCHAR(30) NULL,
  Status VARCHAR(30) NULL,
  RolMembro INT NULL,
  CreatedAt DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  Distrito INT NULL,
  participante VARCHAR(50) NULL,
  valor_pago DECIMAL(10,2) NULL,
  forma_pagamento VARCHAR(30) NULL,
  data_pagamento DATE NULL
) DEFAULT CHARSET = utf8mb4;
